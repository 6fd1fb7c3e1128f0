// Stand-in for the scheduler's ungrouped month view visual data (absent framework).
namespace DevExpress.Garsator.Scheduling.VisualData {
	public class MonthViewGroupByNoneVisualData : MonthViewVisualDataBase {
		public MonthViewGroupByNoneVisualData(MonthView view) { }
	}
}
