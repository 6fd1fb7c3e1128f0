// Stand-in for the scheduler's report contract (absent framework).
namespace DevExpress.XtraScheduler.Reporting {
	public interface ISchedulerReport {
	}
}
