// Stand-in for the scheduler's schedule cell container view model (absent framework).
namespace DevExpress.Garsator.Scheduling.VisualData {
	public class ScheduleCellContainerViewModel {
	}
}
