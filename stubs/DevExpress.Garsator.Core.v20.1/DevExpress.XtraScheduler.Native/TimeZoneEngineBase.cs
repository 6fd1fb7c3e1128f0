// Stand-in for the scheduler's time zone engine base with its static time zone helpers (absent framework).
using System;
namespace DevExpress.XtraScheduler.Native {
    public class TimeZoneEngineBase {
        public static TimeZoneInfo FindSystemTimeZoneById(string id) { return default; }
        public static DateTime ConvertTime(DateTime dateTime, TimeZoneInfo sourceTimeZone, TimeZoneInfo destinationTimeZone) { return default; }
    }
}
