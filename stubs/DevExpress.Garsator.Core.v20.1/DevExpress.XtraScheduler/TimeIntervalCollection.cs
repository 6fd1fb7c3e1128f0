// Stand-in for the scheduler's time interval collection (absent framework).
using System;
using System.Collections.ObjectModel;

namespace DevExpress.XtraScheduler {
	public class TimeIntervalCollection : Collection<TimeInterval> {
		public TimeInterval Interval { get; }
		public DateTime Start { get; }
		public DateTime End { get; }
	}
}
