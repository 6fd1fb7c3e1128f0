// Stand-in for the gantt view's date-time range helpers (absent framework).
using System;
using DevExpress.Mvvm;
namespace DevExpress.Garsator.Gantt.Native {
    public static class DateTimeRangeExtensions {
        public static DateTimeRange? MaybeRange(this DateTime? start, DateTime? finish) { return default; }
        public static double GetRangeWidth(this DateTimeRange range, TimeSpan scale) { return default; }
        public static DateTime Truncate(this DateTimeRange range, DateTime value) { return default; }
    }
}
