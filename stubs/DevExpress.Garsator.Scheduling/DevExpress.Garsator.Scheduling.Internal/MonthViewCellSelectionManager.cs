// Stand-in for the scheduler's month view cell selection manager (absent framework).
namespace DevExpress.Garsator.Scheduling.Internal {
	public class MonthViewCellSelectionManager {
		public void MoveSelection(SelectionAction direction, bool continueSelection) { }
	}
}
