// Stand-in for the scheduler's inner i calendar importer, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.iCalendar {
	public class InnerICalendarImporter {
	}
}
