// Stand-in for the scheduler's custom work times cache base (absent framework).
using System.Collections.Generic;
using DevExpress.Mvvm;

namespace DevExpress.Garsator.Scheduling.Internal {
	public class CustomWorkTimesCacheBase {
		public void Clear() { }
		public void AddRanges(DateTimeRange interval, ResourceItem resource, IEnumerable<TimeSpanRange> workTimes) { }
	}
}
