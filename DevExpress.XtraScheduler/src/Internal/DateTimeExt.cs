/*
 * Date arithmetic that clamps results to DateTime.MinValue or MaxValue instead of throwing on
 * overflow.
 */
using System;

namespace DevExpress.XtraScheduler.Internal {
	static class DateTimeExt {
		public static DateTime AddYearsSafe(this DateTime dateTime, int value) {
			try {
				return dateTime.AddYears(value);
			} catch {
				// On overflow, keeps the month and day, takes the minimum or maximum year, and
				// drops the time of day.
				int year = value < 0 ? DateTime.MinValue.Year : DateTime.MaxValue.Year;
				return new DateTime(year, dateTime.Month, dateTime.Day);
			}
		}
		public static DateTime AddMonthsSafe(this DateTime dateTime, int value) {
			try {
				return dateTime.AddMonths(value);
			} catch {
				return value < 0 ? DateTime.MinValue : DateTime.MaxValue;
			}
		}
		public static DateTime AddSafe(this DateTime dateTime, TimeSpan value) {
			if (value < TimeSpan.Zero) {
				return SubtractSafeCore(dateTime, -value);
			}
			// Checks the remaining tick headroom before adding; a negative span goes to
			// SubtractSafeCore instead.
			if ((DateTime.MaxValue.Ticks - value.Ticks) >= dateTime.Ticks) {
				return dateTime + value;
			}
			return DateTime.MaxValue;
		}
		static DateTime SubtractSafeCore(DateTime dateTime, TimeSpan value) {
			if (dateTime.Ticks >= value.Ticks) {
				return dateTime - value;
			}
			return DateTime.MinValue;
		}
	}
}
