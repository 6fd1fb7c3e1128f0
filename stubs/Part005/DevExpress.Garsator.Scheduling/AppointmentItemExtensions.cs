// Stand-in for the scheduler's appointment item extension methods (absent framework).
using DevExpress.XtraScheduler;

namespace DevExpress.Garsator.Scheduling {
	static class AppointmentItemExtensions {
		public static TimeInterval ToTimeInterval(this AppointmentItem appointment) { return default; }
	}
}
