// Stand-in for the scheduler's month cell container view model, which the part's sources lack (absent framework).
using System.Collections;

namespace DevExpress.Garsator.Scheduling.VisualData {
	public class MonthCellContainerViewModel {
		public IList Cells { get; }
	}
}
