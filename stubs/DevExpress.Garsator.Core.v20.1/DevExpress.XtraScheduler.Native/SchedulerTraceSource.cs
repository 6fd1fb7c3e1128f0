// Stand-in for the scheduler's trace source (absent framework).
namespace DevExpress.XtraScheduler.Native {
	public static class SchedulerTraceSource {
		public static SchedulerTraceSwitch TraceSwitch { get; set; }
	}
}
