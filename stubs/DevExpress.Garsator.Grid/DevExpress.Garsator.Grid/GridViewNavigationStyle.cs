// Stand-in for the control suite's grid navigation styles (absent framework).
namespace DevExpress.Garsator.Grid {
	public enum GridViewNavigationStyle {
		None,
		Row,
		Cell
	}
}
