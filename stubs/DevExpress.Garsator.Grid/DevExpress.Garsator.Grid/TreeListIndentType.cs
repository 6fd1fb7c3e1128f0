// Stand-in for the control suite's tree line indent kinds (absent framework).
namespace DevExpress.Garsator.Grid {
	public enum TreeListIndentType {
		Root,
		First,
		Middle,
		Last,
		Line
	}
}
