// Stand-in for the scheduler's keyboard selection actions (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public enum SelectionAction {
		Left,
		Right,
		Up,
		Down,
		Home,
		End,
		PageUp,
		PageDown
	}
}
