// Stand-in for the scheduler's schedule cell container view model, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.Internal {
	public class ScheduleCellContainerViewModel {
	}
}
