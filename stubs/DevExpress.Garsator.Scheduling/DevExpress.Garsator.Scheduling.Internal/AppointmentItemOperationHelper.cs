// Stand-in for the scheduler's appointment operation permission and conflict helper (absent framework).
using System.Collections.Generic;
using DevExpress.Garsator.Scheduling.Visual;

namespace DevExpress.Garsator.Scheduling.Internal {
	static class AppointmentItemOperationHelper {
		/// <summary>
		/// Every check here gives false and CalcConflicts gives null, so each operation looks
		/// refused, unlike the real helper, which weighs the scheduler's settings and the
		/// appointment.
		/// </summary>
		public static bool CanCreateAppointment(SchedulerControl scheduler, bool allDay, bool recurring) { return default; }
		public static bool CanEditAppointment(SchedulerControl scheduler, AppointmentItem appointment) { return default; }
		public static bool CanEditAppointments(SchedulerControl scheduler, IEnumerable<AppointmentItem> appointments) { return default; }
		public static bool CanDeleteAppointment(SchedulerControl scheduler, AppointmentItem appointment) { return default; }
		public static bool CanDeleteAppointments(SchedulerControl scheduler, IEnumerable<AppointmentItem> appointments) { return default; }
		public static bool CanResizeAppointment(SchedulerControl scheduler, AppointmentItem appointment) { return default; }
		public static bool IsRecurrenceSupported(SchedulerControl scheduler) { return default; }
		public static bool AreConflictsResolved(SchedulerControl scheduler, AppointmentItem appointment, AppointmentItem occurrence) { return default; }
		public static List<IList<AppointmentItem>> CalcConflicts(SchedulerControl scheduler, IEnumerable<AppointmentItem> appointments, IEnumerable<AppointmentItem> editedAppointments, bool value) { return default; }
		public static IEnumerable<IList<AppointmentItem>> GetActualConflicts(IList<AppointmentItem> appointments, IList<AppointmentItem> canceledAppointments, IList<IList<AppointmentItem>> conflictedAppointments) { return default; }
		public static void FilterActualAppointments(IList<AppointmentItem> source, IList<AppointmentItem> edit, IList<AppointmentItem> canceledAppointments) { }
		public static bool CanResizeAppointment(AppointmentControl control, AppointmentItem appointment) { return default; }
    }
}
