// Stand-in for the scheduler's day cell container view model, which the part's sources lack (absent framework).
using System.Collections;

namespace DevExpress.Garsator.Scheduling.VisualData {
	public class DayCellContainerViewModel {
		public IList Cells { get; }
	}
}
