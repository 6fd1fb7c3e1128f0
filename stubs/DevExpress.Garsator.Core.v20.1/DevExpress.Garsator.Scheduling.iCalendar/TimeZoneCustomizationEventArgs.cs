// Stand-in for the scheduler's time zone customization event arguments, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.iCalendar {
	public class TimeZoneCustomizationEventArgs : System.EventArgs {
		public TimeZoneCustomizationEventArgs(System.TimeZoneInfo timeZone) { }
		public System.TimeZoneInfo TimeZone { get; set; }
	}
}
