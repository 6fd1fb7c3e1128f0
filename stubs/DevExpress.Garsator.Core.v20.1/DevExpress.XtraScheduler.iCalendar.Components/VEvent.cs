// Stand-in for the control suite's v event (absent framework).
namespace DevExpress.XtraScheduler.iCalendar.Components {
	public class VEvent {
	}
}
