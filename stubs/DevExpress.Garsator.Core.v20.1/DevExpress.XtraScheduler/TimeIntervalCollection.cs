// Stand-in for the control suite's time interval collection (absent framework).
namespace DevExpress.XtraScheduler {
	public class TimeIntervalCollection {
	}
}
