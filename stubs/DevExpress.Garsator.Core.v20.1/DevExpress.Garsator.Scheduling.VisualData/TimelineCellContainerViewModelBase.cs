// Stand-in for the scheduler's timeline cell container view model base, which the part's sources lack (absent framework).
using System.Collections;

namespace DevExpress.Garsator.Scheduling.VisualData {
	public class TimelineCellContainerViewModelBase {
		public IList Cells { get; }
		public double CellWidth { get; }
	}
}
