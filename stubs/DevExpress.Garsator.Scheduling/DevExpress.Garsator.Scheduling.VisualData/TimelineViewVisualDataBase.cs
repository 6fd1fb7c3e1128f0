// Stand-in for the scheduler's timeline view visual data (absent framework).
namespace DevExpress.Garsator.Scheduling.VisualData {
	public class TimelineViewVisualDataBase {
		public ViewDecorationInfo DecorationInfo { get; }
	}
}
