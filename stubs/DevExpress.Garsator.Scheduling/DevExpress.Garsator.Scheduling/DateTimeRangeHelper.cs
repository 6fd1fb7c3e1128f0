// Stand-in for the scheduler's date-time range helper (absent framework).
using DevExpress.Mvvm;
using DevExpress.XtraScheduler;

namespace DevExpress.Garsator.Scheduling {
	/// <summary>
	/// All four helpers ignore their arguments and return default.
	/// </summary>
	static class DateTimeRangeHelper {
		public static DateTimeRange IntersectWithoutBounds(DateTimeRange range1, DateTimeRange range2) { return default; }
		public static TimeInterval ToTimeInterval(this AppointmentItem appointment) { return default; }
		public static DateTimeRange ToDateTimeRange(this TimeInterval interval) { return default; }
		public static TimeInterval ToTimeInterval(this DateTimeRange range) { return default; }
	}
}
