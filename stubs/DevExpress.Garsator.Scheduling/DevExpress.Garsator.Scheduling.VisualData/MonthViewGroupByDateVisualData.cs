// Stand-in for the scheduler's month view visual data grouped by date (absent framework).
namespace DevExpress.Garsator.Scheduling.VisualData {
	public class MonthViewGroupByDateVisualData : MonthViewVisualDataBase {
		public MonthViewGroupByDateVisualData(MonthView view) { }
	}
}
