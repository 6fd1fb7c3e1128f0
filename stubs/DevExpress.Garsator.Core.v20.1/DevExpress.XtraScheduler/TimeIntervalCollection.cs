// Stand-in for the scheduler's time interval collection (absent framework).
using System.Collections.Generic;

namespace DevExpress.XtraScheduler {
	public class TimeIntervalCollection {
		public IEnumerator<TimeInterval> GetEnumerator() { return default; }
	}
}
