// Stand-in for the scheduler's dialog window behavior (absent framework).
using System;
using System.Collections.Generic;
using System.Windows;

namespace DevExpress.Garsator.Scheduling {
	/// <summary>
	/// Every Show method opens nothing; ShowDeleteOccurrenceWindow returns null and
	/// OpenAppointmentWindows is never set.
	/// </summary>
	public class WindowsBehavior {
		public WindowsBehavior(SchedulerControl scheduler) { }
		internal Dictionary<AppointmentItem, Window> OpenAppointmentWindows { get; }
		public void ShowAppointmentWindow(AppointmentItem appointment, bool showRecurrenceWindow) { }
		public void ShowNewAppointmentWindow(bool allDay, bool recurring) { }
		public void ShowGotoDateWindow(DateTime date) { }
		public void ShowRecurrenceWindow(AppointmentWindowViewModel appointmentWindowViewModel, AppointmentItem appointment) { }
		public void ShowCustomizeTimeRulerWindow(TimeRuler timeRuler) { }
		public void ShowRemindersWindow() { }
		public bool? ShowDeleteOccurrenceWindow(AppointmentItem appointment) { return default; }
	}
}
