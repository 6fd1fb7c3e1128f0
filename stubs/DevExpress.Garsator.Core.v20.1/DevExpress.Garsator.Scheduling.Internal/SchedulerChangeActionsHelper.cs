// Stand-in for the scheduler's change action flags helper (absent framework).
namespace DevExpress.Garsator.Scheduling.Internal {
	public static class SchedulerChangeActionsHelper {
		public static bool Contains(this SchedulerChangeActions actions, SchedulerChangeActions value) { return default; }
	}
}
