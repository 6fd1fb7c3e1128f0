// Stand-in for the scheduler's dialog window behavior (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public class WindowsBehavior {
		public WindowsBehavior(SchedulerControl scheduler) { }
	}
}
