// Stand-in for the control suite's i calendar container (absent framework).
namespace DevExpress.XtraScheduler.iCalendar.Components {
	public class iCalendarContainer {
	}
}
