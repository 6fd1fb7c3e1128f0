// Stand-in for the scheduler engine's iCalendar structure created event arguments (absent framework).
using DevExpress.XtraScheduler.iCalendar.Components;

namespace DevExpress.XtraScheduler.iCalendar {
	public class iCalendarStructureCreatedEventArgs : System.EventArgs {
		public iCalendarContainer Calendars { get; set; }
	}
}
