// Stand-in for the scheduler's limit interval helper (absent framework).
using System;
using System.Collections.Generic;
using DevExpress.Mvvm;

namespace DevExpress.Garsator.Scheduling.Internal {
	static class LimitIntervalHelper {
		/// <summary>
		/// Gives DateTime.MinValue whatever the input here, unlike the real helper, which keeps the
		/// start within the view's limit interval; the other coerce methods likewise give default
		/// values.
		/// </summary>
		public static DateTime CoerceStart(ViewBase view, DateTime start) { return default; }
		public static DateTimeRange CoerceSelectedInterval(ViewBase view, DateTimeRange interval) { return default; }
		public static void CoerceTimelineStart(SchedulerViewBase view, DateTime start, out DateTimeRange range) { range = default; }
		public static DateTimeRange CreateDayViewBasedTodayRange(DateTimeRange selectedInterval, TimeSpan duration, DateTime start) { return default; }
		public static DateTimeRange CreateShiftedSelectedInterval(SchedulerViewBase view, DateTime start) { return default; }
		public static DateTime? CreateWeekStartOnShift(DateTimeRange limitInterval, DayOfWeek firstDayOfWeek, DateTime visibleStart, DateTime start, int weekCount, int shiftedWeeks) { return default; }
		public static DateTime? CreateMonthStartOnShift(DateTimeRange limitInterval, DayOfWeek firstDayOfWeek, DateTime visibleStart, DateTime visibleEnd, DateTime start, int shiftedMonths) { return default; }
		public static bool CheckValidDays(DateTimeRange limitInterval, IEnumerable<DateTime> days) { return default; }
		public static IList<DateTime> CoerceDays(DateTimeRange limitInterval, DateTime start, IEnumerable<DateTime> days) { return default; }
		public static IList<DateTime> CoerceDaysOnShift(DateTimeRange limitInterval, IEnumerable<DateTime> days, IList<DateTime> newDays) { return default; }
		public static IList<DateTime> CoerceDaysOnShift(DateTimeRange limitInterval, IEnumerable<DateTime> days, IEnumerable<DateTime> newDays) { return default; }
		public static DateTimeRange CreateShiftedSelectedInterval(ViewBase view, DateTime start) { return default; }
    }
}
