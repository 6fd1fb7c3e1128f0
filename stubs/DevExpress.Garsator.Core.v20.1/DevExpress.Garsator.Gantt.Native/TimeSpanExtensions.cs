// Stand-in for the gantt view's time span helpers (absent framework).
using System;
namespace DevExpress.Garsator.Gantt.Native {
    public static class TimeSpanExtensions {
        public static readonly TimeSpan OneDay;
        public static TimeSpan GreaterThanZero(this TimeSpan value) { return default; }
        public static TimeSpan MultiplyExact(this TimeSpan value, double factor) { return default; }
    }
}
