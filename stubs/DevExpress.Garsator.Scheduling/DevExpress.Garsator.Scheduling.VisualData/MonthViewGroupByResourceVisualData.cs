// Stand-in for the scheduler's month view visual data grouped by resource (absent framework).
namespace DevExpress.Garsator.Scheduling.VisualData {
	public class MonthViewGroupByResourceVisualData : MonthViewVisualDataBase {
		public MonthViewGroupByResourceVisualData(MonthView view) { }
	}
}
