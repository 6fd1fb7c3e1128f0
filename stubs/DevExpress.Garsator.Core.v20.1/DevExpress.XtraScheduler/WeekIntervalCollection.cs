// Stand-in for the scheduler's week-rounded time interval collection (absent framework).
using System;

namespace DevExpress.XtraScheduler {
	public class WeekIntervalCollection : TimeIntervalCollection {
		public DayOfWeek FirstDayOfWeek { get; set; }
		public DateTime RoundToStart(TimeInterval interval) { return default; }
		public DateTime RoundToEnd(TimeInterval interval) { return default; }
	}
}
