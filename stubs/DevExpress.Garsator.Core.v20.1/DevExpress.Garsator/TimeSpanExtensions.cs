// Stand-in for the control suite's time span helpers (absent framework).
using System;
namespace DevExpress.Garsator {
    public static class TimeSpanExtensions {
        public static readonly TimeSpan OneDay;
        public static TimeSpan GreaterThanZero(this TimeSpan value) { return default; }
        public static TimeSpan MultiplyExact(this TimeSpan value, double factor) { return default; }
    }
}
