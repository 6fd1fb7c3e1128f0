// Stand-in for the control suite's time span collection (absent framework).
namespace DevExpress.XtraScheduler {
	public class TimeSpanCollection {
	}
}
