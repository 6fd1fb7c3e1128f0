// Stand-in for the scheduler's trace switch (absent framework).
namespace DevExpress.XtraScheduler.Native {
	public class SchedulerTraceSwitch {
	}
}
