// Stand-in for the scheduler's week day view model, which the part's sources lack (absent framework).
using System;
using DevExpress.XtraScheduler;

namespace DevExpress.Garsator.Scheduling.VisualData {
	public class WeekDayViewModel {
		public WeekDayViewModel(IRecurrenceInfo recurrenceInfo, DayOfWeek dayOfWeek) { }
	}
}
