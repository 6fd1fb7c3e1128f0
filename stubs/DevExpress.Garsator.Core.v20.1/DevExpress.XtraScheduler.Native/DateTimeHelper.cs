// Stand-in for the scheduler's date helper (absent framework).
using System;
namespace DevExpress.XtraScheduler.Native {
    public static class DateTimeHelper {
        /// <summary>
        /// These stay TimeSpan.Zero here; in DevExpress each holds one minute, hour, day or week.
        /// </summary>
        public static readonly TimeSpan MinuteSpan;
        public static readonly TimeSpan HourSpan;
        public static readonly TimeSpan DaySpan;
        public static readonly TimeSpan WeekSpan;
        public static DateTime AddTimeSpanWithoutOverfull(DateTime date, TimeSpan span) { return default; }
        public static WeekDays ToWeekDays(DayOfWeek dayOfWeek) { return default; }
        public static DateTime Max(DateTime value1, DateTime value2) { return default; }
        public static DateTime Min(DateTime value1, DateTime value2) { return default; }
        public static DateTime Floor(DateTime value, TimeSpan interval) { return default; }
        public static DateTime Floor(DateTime value, TimeSpan interval, DateTime start) { return default; }
        public static DateTime Ceil(DateTime value, TimeSpan interval, TimeSpan offset) { return default; }
    }
}
