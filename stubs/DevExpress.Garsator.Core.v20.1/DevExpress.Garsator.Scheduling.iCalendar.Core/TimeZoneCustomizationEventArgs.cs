// Stand-in for the scheduler's time zone customization event arguments, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.iCalendar.Core {
	public class TimeZoneCustomizationEventArgs : System.EventArgs {
	}
}
