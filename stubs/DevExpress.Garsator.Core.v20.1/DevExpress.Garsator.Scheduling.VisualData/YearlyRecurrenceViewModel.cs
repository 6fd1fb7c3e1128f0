// Stand-in for the scheduler's yearly recurrence view model, which the part's sources lack (absent framework).
using DevExpress.XtraScheduler;

namespace DevExpress.Garsator.Scheduling.VisualData {
	public class YearlyRecurrenceViewModel {
		public YearlyRecurrenceViewModel(IRecurrenceInfo recurrenceInfo) { }
	}
}
