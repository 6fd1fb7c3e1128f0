// Stand-in for the scheduler's week interval collection (absent framework).
using System;

namespace DevExpress.XtraScheduler {
	public class WeekIntervalCollection : TimeIntervalCollection {
		public DayOfWeek FirstDayOfWeek { get; set; }
		public DateTime RoundToStart(TimeInterval interval) { return default; }
	}
}
