// Stand-in for the scheduler's converter from its items to the core scheduler's appointments and labels (absent framework).
using System.Collections.Generic;
using DevExpress.XtraScheduler;

namespace DevExpress.Garsator.Scheduling.Internal {
	static class XtraItemConverter {
		public static void CreateXtraAppointments(SchedulerControl scheduler, IEnumerable<AppointmentItem> appointments, Dictionary<Appointment, AppointmentItem> cache) { }
		public static IAppointmentLabel CreateXtraLabel(AppointmentLabelItem label) { return default; }
	}
}
