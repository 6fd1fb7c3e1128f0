// Stand-in for the scheduler's time interval (absent framework).
using System;
namespace DevExpress.XtraScheduler {
    public class TimeInterval {
        public TimeInterval(DateTime start, DateTime end) {
        }
        public TimeInterval(DateTime start, TimeSpan duration) {
        }
        public DateTime Start { get; }
        public DateTime End { get; set; }
        public TimeSpan Duration { get; }
        public bool IntersectsWithExcludingBoundsEx(TimeInterval interval) { return default; }
    }
}
