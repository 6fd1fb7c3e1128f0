// Stand-in for the scheduler's date and time helpers (absent framework).
namespace DevExpress.XtraScheduler.Native {
	public static class DateTimeUtils {
	}
}
