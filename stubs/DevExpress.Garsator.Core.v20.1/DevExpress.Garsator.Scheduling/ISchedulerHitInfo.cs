// Stand-in for the control suite's i scheduler hit info (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public interface ISchedulerHitInfo {
	}
}
