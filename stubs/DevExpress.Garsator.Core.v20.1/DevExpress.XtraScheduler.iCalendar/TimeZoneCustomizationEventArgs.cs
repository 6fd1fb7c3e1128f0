// Stand-in for the control suite's time zone customization event args (absent framework).
namespace DevExpress.XtraScheduler.iCalendar {
	public class TimeZoneCustomizationEventArgs : System.EventArgs {
	}
}
