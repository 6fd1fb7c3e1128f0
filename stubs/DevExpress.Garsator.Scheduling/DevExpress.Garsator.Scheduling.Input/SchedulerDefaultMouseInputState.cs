// Stand-in for the scheduler's idle mouse input state (absent framework).
namespace DevExpress.Garsator.Scheduling.Input {
	public class SchedulerDefaultMouseInputState : SchedulerMouseInputState {
	}
}
