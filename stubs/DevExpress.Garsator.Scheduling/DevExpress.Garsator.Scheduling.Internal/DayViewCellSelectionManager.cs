// Stand-in for the scheduler's day view cell selection manager (absent framework).
namespace DevExpress.Garsator.Scheduling.Internal {
	public class DayViewCellSelectionManager {
		public DayViewCellSelectionManager(SchedulerControl scheduler, DayViewBase view) { }
		public void MoveSelection(SelectionAction direction, bool continueSelection) { }
	}
}
