// Stand-in for the scheduler's timeline cell container view model (absent framework).
namespace DevExpress.Garsator.Scheduling.VisualData {
	public class TimelineCellContainerViewModel {
	}
}
