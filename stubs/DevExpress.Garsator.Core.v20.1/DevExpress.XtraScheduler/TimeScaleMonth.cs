// Stand-in for the scheduler engine's month time scale (absent framework).
namespace DevExpress.XtraScheduler {
	public class TimeScaleMonth : TimeScale {
	}
}
