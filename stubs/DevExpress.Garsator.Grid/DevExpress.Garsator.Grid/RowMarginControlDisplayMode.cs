// Stand-in for the control suite's row margin display modes (absent framework).
namespace DevExpress.Garsator.Grid {
	public enum RowMarginControlDisplayMode {
		Indicator
	}
}
