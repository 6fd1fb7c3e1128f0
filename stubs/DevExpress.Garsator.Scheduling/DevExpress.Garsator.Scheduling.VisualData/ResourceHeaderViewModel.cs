// Stand-in for the scheduler's resource header view model (absent framework).
namespace DevExpress.Garsator.Scheduling.VisualData {
	public class ResourceHeaderViewModel {
		public ResourceItem Resource { get; }
	}
}
