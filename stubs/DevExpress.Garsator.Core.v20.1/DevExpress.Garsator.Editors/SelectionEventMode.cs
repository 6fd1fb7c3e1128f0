// Stand-in for the control suite's selection event modes (absent framework).
namespace DevExpress.Garsator.Editors {
	public enum SelectionEventMode {
	}
}
