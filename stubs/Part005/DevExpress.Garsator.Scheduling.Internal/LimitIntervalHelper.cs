// Stand-in for the scheduler's limit interval helper (absent framework).
using DevExpress.Mvvm;

namespace DevExpress.Garsator.Scheduling.Internal {
	static class LimitIntervalHelper {
		public static DateTimeRange CoerceSelectedInterval(ViewBase view, DateTimeRange interval) { return default; }
	}
}
