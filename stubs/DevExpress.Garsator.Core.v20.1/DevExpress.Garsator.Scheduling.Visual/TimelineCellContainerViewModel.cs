// Stand-in for the scheduler's timeline cell container view model, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.Visual {
	public class TimelineCellContainerViewModel {
	}
}
