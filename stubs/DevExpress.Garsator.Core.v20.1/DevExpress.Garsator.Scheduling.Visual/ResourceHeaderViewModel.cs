// Stand-in for the scheduler's resource header view model, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.Visual {
	public class ResourceHeaderViewModel {
	}
}
