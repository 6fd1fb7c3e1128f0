// Stand-in for the scheduler's time region view model base, which the part's sources lack (absent framework).
using System.Collections.Generic;

namespace DevExpress.Garsator.Scheduling.VisualData {
	public class TimeRegionViewModelBase {
		public IList<CellPositionInfo> Positions { get; }
		public TimeRegionViewModelBase CloneWithOffset(int rowOffset, int columnOffset) { return default; }
	}
}
