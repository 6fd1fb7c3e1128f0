// Stand-in for the scheduler engine's fixed-interval time scale (absent framework).
namespace DevExpress.XtraScheduler {
	public class TimeScaleFixedInterval : TimeScale {
		public TimeScaleFixedInterval(System.TimeSpan scale) { }
	}
}
