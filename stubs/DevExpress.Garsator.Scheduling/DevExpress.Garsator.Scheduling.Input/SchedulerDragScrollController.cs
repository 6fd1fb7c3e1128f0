// Stand-in for the scheduler's auto-scroll controller used while dragging (absent framework).
namespace DevExpress.Garsator.Scheduling.Input {
	public class SchedulerDragScrollController {
		public bool IsActive { get; }
		public bool IsEmpty { get; }
		public void StartScroll(SchedulerMouseInputHandler handler) { }
		public void StopScroll(SchedulerMouseInputHandler handler) { }
	}
}
