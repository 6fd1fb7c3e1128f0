// Stand-in for the scheduler's mapping converter contract (absent framework).
namespace DevExpress.XtraScheduler {
	public interface ISchedulerMappingConverter {
	}
}
