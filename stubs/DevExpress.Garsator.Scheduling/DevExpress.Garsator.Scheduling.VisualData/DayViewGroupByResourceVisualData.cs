// Stand-in for the scheduler's day view visual data grouped by resource (absent framework).
namespace DevExpress.Garsator.Scheduling.VisualData {
	public class DayViewGroupByResourceVisualData : DayViewVisualDataBase {
		public DayViewGroupByResourceVisualData(DayViewBase view) { }
	}
}
