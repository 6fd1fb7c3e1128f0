// Stand-in for the scheduler's date navigator style settings (absent framework).
using System;
using System.Collections.Generic;
using DevExpress.Garsator.Editors.DateNavigator;

namespace DevExpress.Garsator.Scheduling {
	public class SchedulerDateNavigatorStyleSettings {
		public DateNavigator DateNavigator { get; set; }
		internal void SyncSchedulerWithNavigator(IList<DateTime> selectedDates) { }
		internal void NavigatorVisibleDateRangeChanged(bool isScrolling) { }
	}
}
