// Stand-in for the scheduler engine's quarter time scale (absent framework).
namespace DevExpress.XtraScheduler {
	public class TimeScaleQuarter : TimeScale {
	}
}
