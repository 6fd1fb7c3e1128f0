// Stand-in for the scheduler engine's iCalendar time zone customization event arguments (absent framework).
namespace DevExpress.XtraScheduler.iCalendar {
	public class TimeZoneCustomizationEventArgs : System.EventArgs {
		public System.TimeZoneInfo TimeZone { get; set; }
	}
}
