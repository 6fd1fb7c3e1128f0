// Stand-in for the scheduler engine's day time scale (absent framework).
namespace DevExpress.XtraScheduler {
	public class TimeScaleDay : TimeScale {
	}
}
