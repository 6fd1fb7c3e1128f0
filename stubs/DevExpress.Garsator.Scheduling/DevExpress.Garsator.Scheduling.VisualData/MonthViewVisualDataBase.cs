// Stand-in for the scheduler's month view visual data base (absent framework).
namespace DevExpress.Garsator.Scheduling.VisualData {
	public class MonthViewVisualDataBase : ViewVisualData {
		public bool ShouldScrollToStart { get; set; }
		public void UpdateScrollIntervals(double value) { }
	}
}
