// Stand-in for the scheduler engine's iCalendar appointment importing event arguments (absent framework).
using DevExpress.XtraScheduler.iCalendar.Components;

namespace DevExpress.XtraScheduler.iCalendar {
	public class iCalendarAppointmentImportingEventArgs : AppointmentImportingEventArgs {
		public VEvent VEvent { get; set; }
	}
}
