// Stand-in for the scheduler engine's iCalendar event component (absent framework).
namespace DevExpress.XtraScheduler.iCalendar.Components {
	public class VEvent {
	}
}
