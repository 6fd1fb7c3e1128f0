// Stand-in for the scheduler's one-month view cell selection manager, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.Internal {
	public class OneMonthViewCellSelectionManager {
		public void MoveSelection(SelectionAction direction, bool continueSelection) { }
	}
}
