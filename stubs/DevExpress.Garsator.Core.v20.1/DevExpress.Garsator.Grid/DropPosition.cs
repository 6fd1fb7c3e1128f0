// Stand-in for the control suite's drop position of a dragged record (absent framework).
namespace DevExpress.Garsator.Grid {
	public enum DropPosition {
		After,
		Append,
		Before,
		Inside
	}
}
