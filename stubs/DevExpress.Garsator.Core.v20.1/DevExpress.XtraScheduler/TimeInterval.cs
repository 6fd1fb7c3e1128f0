// Stand-in for the scheduler's time interval (absent framework).
using System;
namespace DevExpress.XtraScheduler {
    public class TimeInterval {
        public TimeInterval(DateTime start, DateTime end) {
        }
        public TimeInterval(DateTime start, TimeSpan duration) {
        }
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public TimeSpan Duration { get; }
        public DateTime InnerStart { get; set; }
        public TimeSpan InnerDuration { get; }
        public bool AllDay { get; set; }
        public bool AllowValidateDuration { get; set; }
        public TimeInterval Clone(bool value) { return default; }
    }
}
