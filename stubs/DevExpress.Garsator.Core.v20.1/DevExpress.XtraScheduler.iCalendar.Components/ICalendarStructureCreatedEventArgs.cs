// Stand-in for the control suite's i calendar structure created event args (absent framework).
namespace DevExpress.XtraScheduler.iCalendar.Components {
	public class ICalendarStructureCreatedEventArgs : System.EventArgs {
	}
}
