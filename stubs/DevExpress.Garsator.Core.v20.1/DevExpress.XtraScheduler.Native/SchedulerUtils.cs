// Stand-in for the scheduler's utility methods (absent framework).
namespace DevExpress.XtraScheduler.Native {
	public static class SchedulerUtils {
		public static bool IsOccurrenceType(AppointmentType type) { return default; }
	}
}
