// Stand-in for the scheduler's navigation buttons calculator (absent framework).
using System.Collections.Generic;
using DevExpress.Mvvm;
using DevExpress.Garsator.Scheduling.VisualData;

namespace DevExpress.Garsator.Scheduling.Internal {
	public class NavigationButtonsCalculator {
		public void Clear() { }
		public void UpdateViewport(DateTimeRange viewport) { }
		public void CreateCommands(SchedulerControl scheduler, IEnumerable<IntervalResourceViewModel> viewModels, NavigationButtonVisibility visibility, AppointmentsCache cache, IList<DateTimeRange> intervals) { }
	}
}
