// Stand-in for the scheduler's monthly recurrence view model, which the part's sources lack (absent framework).
using DevExpress.XtraScheduler;

namespace DevExpress.Garsator.Scheduling.VisualData {
	public class MonthlyRecurrenceViewModel {
		public MonthlyRecurrenceViewModel(IRecurrenceInfo recurrenceInfo) { }
	}
}
