// Stand-in for the control suite's time scale collection (absent framework).
namespace DevExpress.XtraScheduler {
	public class TimeScaleCollection {
	}
}
