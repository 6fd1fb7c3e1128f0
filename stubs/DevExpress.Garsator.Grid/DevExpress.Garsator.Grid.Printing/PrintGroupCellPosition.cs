// Stand-in for the control suite's printed group cell positions (absent framework).
namespace DevExpress.Garsator.Grid.Printing {
	public enum PrintGroupCellPosition {
		Default,
		Last,
		None,
		Separator
	}
}
