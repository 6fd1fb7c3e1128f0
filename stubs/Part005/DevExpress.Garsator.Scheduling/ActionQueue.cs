// Stand-in for the scheduler's deferred action queue (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public class ActionQueue {
		public ActionQueue(SchedulerControl scheduler) { }
		public void EnqueueChangeActions(SchedulerChangeActions actions) { }
		public void Batch(System.Action action) { }
	}
}
