// Stand-in for the scheduler's day view custom work times cache (absent framework).
using System.Collections.Generic;
using DevExpress.Mvvm;

namespace DevExpress.Garsator.Scheduling.Internal {
	public class CustomDayWorkTimesCache : CustomWorkTimesCacheBase {
		public TimeSpanRange TotalRange { get; }
		public List<TimeSpanRange> FindRanges(DateTimeRange interval, ResourceItem resource) { return default; }
	}
}
