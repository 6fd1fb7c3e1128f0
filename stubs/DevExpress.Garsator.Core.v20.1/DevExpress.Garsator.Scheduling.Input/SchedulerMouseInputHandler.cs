// Stand-in for the scheduler's scheduler mouse input handler, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.Input {
	public class SchedulerMouseInputHandler {
	}
}
