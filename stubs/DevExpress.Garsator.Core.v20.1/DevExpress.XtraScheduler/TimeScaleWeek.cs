// Stand-in for the scheduler engine's week time scale (absent framework).
namespace DevExpress.XtraScheduler {
	public class TimeScaleWeek : TimeScale {
	}
}
