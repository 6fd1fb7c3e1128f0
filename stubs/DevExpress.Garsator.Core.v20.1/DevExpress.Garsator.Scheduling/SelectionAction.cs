// Stand-in for the scheduler's selection action, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public enum SelectionAction {
		Down,
		End,
		Home,
		Left,
		PageDown,
		PageUp,
		Right,
		Up
	}
}
