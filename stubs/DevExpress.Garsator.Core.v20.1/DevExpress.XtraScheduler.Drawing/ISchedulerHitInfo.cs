// Stand-in for the control suite's i scheduler hit info (absent framework).
namespace DevExpress.XtraScheduler.Drawing {
	public interface ISchedulerHitInfo {
	}
}
