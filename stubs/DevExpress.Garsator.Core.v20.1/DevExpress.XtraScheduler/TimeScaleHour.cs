// Stand-in for the scheduler engine's hour time scale (absent framework).
namespace DevExpress.XtraScheduler {
	public class TimeScaleHour : TimeScale {
	}
}
