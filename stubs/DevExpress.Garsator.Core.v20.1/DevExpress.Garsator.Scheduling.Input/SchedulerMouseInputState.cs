// Stand-in for the scheduler's scheduler mouse input state, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.Input {
	public class SchedulerMouseInputState {
	}
}
