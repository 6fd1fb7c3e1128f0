// Stand-in for the control suite's edit form show modes (absent framework).
namespace DevExpress.Garsator.Grid {
	public enum EditFormShowMode {
		InlineHideRow,
		None
	}
}
