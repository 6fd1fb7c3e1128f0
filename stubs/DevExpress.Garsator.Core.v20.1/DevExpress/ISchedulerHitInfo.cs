// Stand-in for the scheduler's hit-test result contract (absent framework).
namespace DevExpress {
    public interface ISchedulerHitInfo {
    }
}
