// Stand-in for the scheduler's mouse input handler (absent framework).
namespace DevExpress.Garsator.Scheduling.Input {
	public class SchedulerMouseInputHandler {
		public SchedulerMouseInputHandler(SchedulerControl scheduler) { }
	}
}
