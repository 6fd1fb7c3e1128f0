// Stand-in for the scheduler's time interval collection (absent framework).
namespace DevExpress.XtraScheduler {
	public class TimeIntervalCollection {
	}
}
