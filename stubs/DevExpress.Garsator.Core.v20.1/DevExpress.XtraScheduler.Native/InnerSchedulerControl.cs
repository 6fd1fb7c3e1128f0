// Stand-in for the scheduler's inner control (absent framework).
namespace DevExpress.XtraScheduler.Native {
    public class InnerSchedulerControl {
        public void ApplyChangesCore(SchedulerControlChangeType change, ChangeActions actions) { }
    }
}
