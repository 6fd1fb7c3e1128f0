// Stand-in for the scheduler's time interval collection (absent framework).
using System;
using System.Collections.ObjectModel;

using System.Collections.Generic;
namespace DevExpress.XtraScheduler {
	public class TimeIntervalCollection : Collection<TimeInterval> {
		public TimeInterval Interval { get; }
		public DateTime Start { get; }
		public DateTime End { get; }
		public TimeSpan Duration { get; }
		public void TransformTo(TimeIntervalCollection target) { }
    }
}
