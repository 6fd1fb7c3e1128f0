// Stand-in for the scheduler engine's iCalendar container (absent framework).
namespace DevExpress.XtraScheduler.iCalendar.Components {
	public class iCalendarContainer {
	}
}
