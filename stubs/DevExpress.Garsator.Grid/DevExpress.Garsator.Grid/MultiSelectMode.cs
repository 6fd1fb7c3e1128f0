// Stand-in for the control suite's multi-select modes (absent framework).
namespace DevExpress.Garsator.Grid {
	public enum MultiSelectMode {
		None
	}
}
