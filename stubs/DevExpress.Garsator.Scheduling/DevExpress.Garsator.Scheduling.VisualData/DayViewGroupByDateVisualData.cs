// Stand-in for the scheduler's day view visual data grouped by date (absent framework).
namespace DevExpress.Garsator.Scheduling.VisualData {
	public class DayViewGroupByDateVisualData : DayViewVisualDataBase {
		public DayViewGroupByDateVisualData(DayViewBase view) { }
	}
}
