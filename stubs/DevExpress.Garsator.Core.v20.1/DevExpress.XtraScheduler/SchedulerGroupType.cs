// Stand-in for the control suite's scheduler group type (absent framework).
namespace DevExpress.XtraScheduler {
	public enum SchedulerGroupType {
		Date,
		None,
		Resource
	}
}
