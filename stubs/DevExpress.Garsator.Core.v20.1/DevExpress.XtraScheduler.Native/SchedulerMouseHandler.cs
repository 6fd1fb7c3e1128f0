// Stand-in for the scheduler's mouse handler (absent framework).
namespace DevExpress.XtraScheduler.Native {
    public class SchedulerMouseHandler {
        public ISchedulerHitInfo CurrentHitInfo { get; }
        public void SwitchToDefaultState() { }
    }
}
