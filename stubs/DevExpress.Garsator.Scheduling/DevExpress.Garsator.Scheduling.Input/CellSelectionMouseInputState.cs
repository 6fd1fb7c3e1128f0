// Stand-in for the scheduler's cell selection mouse input state (absent framework).
namespace DevExpress.Garsator.Scheduling.Input {
	public class CellSelectionMouseInputState : SchedulerMouseInputState {
	}
}
