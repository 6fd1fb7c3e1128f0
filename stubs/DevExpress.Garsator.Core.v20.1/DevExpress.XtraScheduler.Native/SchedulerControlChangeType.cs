// Stand-in for the scheduler's control change kind (absent framework).
namespace DevExpress.XtraScheduler.Native {
    public enum SchedulerControlChangeType {
        None
    }
}
