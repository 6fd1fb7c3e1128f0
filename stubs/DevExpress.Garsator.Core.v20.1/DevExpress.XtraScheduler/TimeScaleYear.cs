// Stand-in for the scheduler engine's year time scale (absent framework).
namespace DevExpress.XtraScheduler {
	public class TimeScaleYear : TimeScale {
	}
}
