// Stand-in for the scheduler's grouping kinds (absent framework).
namespace DevExpress.XtraScheduler {
	public enum SchedulerGroupType {
		None,
		Date,
		Resource
	}
}
