// Stand-in for the scheduler's deferred action queue (absent framework).
using DevExpress.Garsator.Scheduling.Internal;

using System;
namespace DevExpress.Garsator.Scheduling {
	public class ActionQueue {
		public ActionQueue(SchedulerControl scheduler) { }
		public void EnqueueChangeActions(SchedulerChangeActions actions) { }
		public void Immediate(System.Action action) { }
		public void Batch(System.Action action) { }
		public void EnqueueOrRunChangeActions(SchedulerChangeActions actions) { }
		public void ForceRunAllQueuedActions() { }
    }
}
