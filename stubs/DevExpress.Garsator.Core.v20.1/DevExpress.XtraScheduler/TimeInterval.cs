// Stand-in for the control suite's time interval (absent framework).
namespace DevExpress.XtraScheduler {
	public class TimeInterval {
	}
}
