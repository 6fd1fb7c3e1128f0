// Stand-in for the scheduler's hashable time interval wrapper (absent framework).
using System;
namespace DevExpress.XtraScheduler.Native {
    public class TimeIntervalWrapper {
        public TimeIntervalWrapper(TimeInterval interval) {
        }
        public DateTime Start { get; }
        public DateTime End { get; }
    }
}
