// Stand-in for the scheduler's cell view model, which the part's sources lack (absent framework).
using DevExpress.Mvvm;

namespace DevExpress.Garsator.Scheduling.VisualData {
	public class CellViewModel {
		public DateTimeRange Interval { get; }
	}
}
