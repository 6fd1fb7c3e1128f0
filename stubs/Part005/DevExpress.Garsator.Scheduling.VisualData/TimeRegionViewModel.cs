// Stand-in for the scheduler's time region view model, which the part's sources lack (absent framework).
using DevExpress.Mvvm;

namespace DevExpress.Garsator.Scheduling.VisualData {
	public class TimeRegionViewModel : TimeRegionViewModelBase, ISelectableInterval {
		public DateTimeRange Interval { get; }
		public ResourceItem Resource { get; }
	}
}
