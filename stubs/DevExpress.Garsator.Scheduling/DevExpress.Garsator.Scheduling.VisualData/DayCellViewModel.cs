// Stand-in for the scheduler's day cell view model (absent framework).
namespace DevExpress.Garsator.Scheduling.VisualData {
	public class DayCellViewModel : CellViewModel {
		public bool IsWorkTime { get; }
		public bool IsHourBoundary { get; }
	}
}
