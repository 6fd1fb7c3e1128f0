// Stand-in for the scheduler's time span collection (absent framework).
using System;
using System.Collections.ObjectModel;

namespace DevExpress.Garsator.Scheduling {
	public class TimeSpanCollection : ObservableCollection<TimeSpan> {
		public int FindNearestTimeSpanIndex(TimeSpan value) { return default; }
		public void InitializeDefault() { }
	}
}
