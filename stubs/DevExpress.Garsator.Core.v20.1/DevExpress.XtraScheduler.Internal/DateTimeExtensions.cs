// Stand-in for the scheduler's overflow-safe date arithmetic extensions (absent framework).
using System;

namespace DevExpress.XtraScheduler.Internal {
	public static class DateTimeExtensions {
		public static DateTime AddSafe(this DateTime date, TimeSpan value) { return default; }
		public static DateTime AddYearsSafe(this DateTime date, int value) { return default; }
	}
}
