// Stand-in for the scheduler's cell selection region view model, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.VisualData {
	public class SelectionRegionViewModel : TimeRegionViewModelBase {
	}
}
