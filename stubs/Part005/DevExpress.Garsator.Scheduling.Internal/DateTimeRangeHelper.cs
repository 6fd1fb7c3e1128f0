// Stand-in for the scheduler's date-time range conversion helper (absent framework).
using DevExpress.Mvvm;
using DevExpress.XtraScheduler;

namespace DevExpress.Garsator.Scheduling.Internal {
	public static class DateTimeRangeHelper {
		public static TimeInterval ToTimeInterval(this DateTimeRange range) { return default; }
		public static TimeInterval ToTimeInterval(this AppointmentItem appointment) { return default; }
		public static DateTimeRange ToDateTimeRange(this TimeInterval interval) { return default; }
		public static DateTimeRange IntersectWithoutBounds(DateTimeRange range, DateTimeRange interval) { return default; }
	}
}
