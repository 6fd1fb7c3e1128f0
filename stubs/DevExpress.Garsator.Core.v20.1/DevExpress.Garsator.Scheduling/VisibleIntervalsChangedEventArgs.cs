// Stand-in for the scheduler's visible intervals change event data (absent framework).
using System;
using System.Collections.ObjectModel;
using DevExpress.Mvvm;

namespace DevExpress.Garsator.Scheduling {
	public class VisibleIntervalsChangedEventArgs : EventArgs {
		public VisibleIntervalsChangedEventArgs(ReadOnlyObservableCollection<DateTimeRange> visibleIntervals) { }
	}
}
