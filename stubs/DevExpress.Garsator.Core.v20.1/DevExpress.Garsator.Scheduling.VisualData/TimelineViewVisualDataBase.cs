// Stand-in for the scheduler's timeline view visual data base, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.VisualData {
	public class TimelineViewVisualDataBase {
	}
}
