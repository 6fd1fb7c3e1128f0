// Stand-in for the scheduler's week group view model of the one-month view, which the part's sources lack (absent framework).
using System.Collections;

namespace DevExpress.Garsator.Scheduling.Internal {
	public class WeeksGroupViewModel {
		public IList WeekDays { get; }
	}
}
