// Stand-in for the control suite's tree line styles (absent framework).
namespace DevExpress.Garsator.Grid {
	public enum TreeListLineStyle {
		None,
		Solid
	}
}
