// Stand-in for the scheduler's time zone engine (absent framework).
using System;
namespace DevExpress.XtraScheduler.Native {
    public class TimeZoneEngine {
        public TimeZoneInfo OperationTimeZone { get; set; }
        public static TimeZoneInfo Local { get; }
        /// <summary>
        /// Returns DateTime.MinValue here; DevExpress returns the converted time.
        /// </summary>
        public DateTime ToOperationTime(DateTime dateTime, string timeZoneId) { return default; }
        public TimeInterval FromOperationTime(TimeInterval interval, string timeZoneId) { return default; }
        public DateTime FromOperationTime(DateTime dateTime, string timeZoneId) { return default; }
    }
}
