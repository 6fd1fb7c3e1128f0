// Stand-in for the scheduler's date time range resource, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.Input {
	public class DateTimeRangeResource {
	}
}
