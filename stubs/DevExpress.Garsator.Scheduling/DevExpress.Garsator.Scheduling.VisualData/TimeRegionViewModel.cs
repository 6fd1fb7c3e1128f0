// Stand-in for the scheduler's time region view model, which the part's sources lack (absent framework).
using System.Collections.Generic;
using DevExpress.Mvvm;

namespace DevExpress.Garsator.Scheduling.VisualData {
	public class TimeRegionViewModel : TimeRegionViewModelBase, ISelectableInterval {
		public TimeRegionViewModel(IList<CellPositionInfo> positions, TimeRegionItem timeRegion, object timeRegionOccurrence, ResourceItem resource) { }
		public DateTimeRange Interval { get; }
		public ResourceItem Resource { get; }
		public TimeRegionItem TimeRegion { get; }
		public object TimeRegionOccurrence { get; }
	}
}
