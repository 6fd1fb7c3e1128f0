// Stand-in for the scheduler's time interval (absent framework).
using System;
namespace DevExpress.XtraScheduler {
    public class TimeInterval {
        /// <summary>
        /// Arguments ignored here, leaving Start and End at MinValue; DevExpress stores them.
        /// </summary>
        public TimeInterval(DateTime start, DateTime end) {
        }
        public TimeInterval(DateTime start, TimeSpan duration) {
        }
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public TimeSpan Duration { get; }
        public static readonly TimeInterval Empty;
        public TimeInterval Clone() { return default; }
        public TimeInterval Clone(bool value) { return default; }
        public TimeSpan InnerDuration { get; }
        public bool IntersectsWithExcludingBoundsEx(TimeInterval interval) { return default; }
        public DateTime InnerStart { get; set; }
        public bool AllDay { get; set; }
        public bool AllowValidateDuration { get; set; }
    }
}
