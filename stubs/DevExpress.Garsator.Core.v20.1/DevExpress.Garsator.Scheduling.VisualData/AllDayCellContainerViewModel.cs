// Stand-in for the scheduler's all-day cell container view model, which the part's sources lack (absent framework).
using System.Collections;

namespace DevExpress.Garsator.Scheduling.VisualData {
	public class AllDayCellContainerViewModel {
		public IList Cells { get; }
	}
}
