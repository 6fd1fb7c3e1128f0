// Stand-in for the scheduler's storage contract (absent framework).
namespace DevExpress.XtraScheduler {
    public interface ISchedulerStorageBase {
    }
}
