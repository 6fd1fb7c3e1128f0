// Stand-in for the scheduler's one-month view visual data grouped by date, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.Internal {
	public class OneMonthViewGroupByDateVisualData : OneMonthViewVisualDataBase {
		public OneMonthViewGroupByDateVisualData(OneMonthView view) { }
	}
}
