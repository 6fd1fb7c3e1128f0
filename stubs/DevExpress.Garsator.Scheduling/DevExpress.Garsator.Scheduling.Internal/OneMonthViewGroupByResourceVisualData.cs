// Stand-in for the scheduler's one-month view visual data grouped by resource, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.Internal {
	public class OneMonthViewGroupByResourceVisualData : OneMonthViewVisualDataBase {
		public OneMonthViewGroupByResourceVisualData(OneMonthView view) { }
	}
}
