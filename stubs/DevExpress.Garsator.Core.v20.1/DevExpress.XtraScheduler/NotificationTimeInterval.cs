// Stand-in for the scheduler's notification time interval (absent framework).
namespace DevExpress.XtraScheduler {
	public class NotificationTimeInterval {
		public static readonly TimeInterval FullRange;
	}
}
