// Stand-in for the control suite's iCalendar structure created event arguments (absent framework).
namespace DevExpress.XtraScheduler.iCalendar.Components {
	public class ICalendarStructureCreatedEventArgs : System.EventArgs {
		public ICalendarStructureCreatedEventArgs(iCalendarContainer calendars) { }
	}
}
