// Stand-in for the scheduler's day list helper (absent framework).
using System;
using System.Collections.Generic;
using DevExpress.Mvvm;
using DevExpress.XtraScheduler;

namespace DevExpress.Garsator.Scheduling.Internal {
	public static class DaysHelper {
		public static IList<DateTime> CreateNextDays(IEnumerable<DateTime> days) { return default; }
		public static IList<DateTime> CreatePrevDays(IEnumerable<DateTime> days) { return default; }
		public static IList<DateTime> CreateShiftedDays(IEnumerable<DateTime> days, DateTime start) { return default; }
		public static IList<DateTime> CreateContinuousDays(DateTime start, int dayCount) { return default; }
		public static DateTime CreateWeekStart(DateTime date, DayOfWeek firstDayOfWeek) { return default; }
		public static DateTimeRange CreateWeekRange(DateTimeRange range, DayOfWeek firstDayOfWeek) { return default; }
		public static bool IsWorkDay(DayOfWeek dayOfWeek, WeekDays workDays) { return default; }
	}
}
