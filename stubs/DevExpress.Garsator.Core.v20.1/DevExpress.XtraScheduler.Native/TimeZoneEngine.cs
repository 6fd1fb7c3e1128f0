// Stand-in for the scheduler's time zone engine (absent framework).
using System;
namespace DevExpress.XtraScheduler.Native {
    public class TimeZoneEngine {
        public TimeZoneInfo OperationTimeZone { get; }
        public TimeInterval FromOperationTime(TimeInterval interval, string timeZoneId) { return default; }
    }
}
