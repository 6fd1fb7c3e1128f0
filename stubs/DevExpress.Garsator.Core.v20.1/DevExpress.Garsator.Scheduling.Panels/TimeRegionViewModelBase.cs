// Stand-in for the scheduler's time region view model base, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.Panels {
	public class TimeRegionViewModelBase {
	}
}
