// Stand-in for the scheduler's deferred action queue (absent framework).
using System;

namespace DevExpress.Garsator.Scheduling {
	public class ActionQueue {
		public ActionQueue(SchedulerControl scheduler) { }
		public void EnqueueChangeActions(SchedulerChangeActions actions) { }
		public void EnqueueOrRunChangeActions(SchedulerChangeActions actions) { }
		public void ForceRunAllQueuedActions() { }
		public void Batch(Action action) { }
	}
}
