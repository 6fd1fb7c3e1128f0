// Stand-in for the scheduler's day interval collection (absent framework).
namespace DevExpress.XtraScheduler {
	public class DayIntervalCollection : TimeIntervalCollection {
	}
}
