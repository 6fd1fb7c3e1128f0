// Stand-in for the scheduler's hit information contract, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public interface ISchedulerHitInfo {
		SchedulerHitTestType HitTestType { get; }
	}
}
