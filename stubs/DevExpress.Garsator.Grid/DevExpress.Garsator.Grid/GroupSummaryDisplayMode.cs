// Stand-in for the control suite's group summary display modes (absent framework).
namespace DevExpress.Garsator.Grid {
	public enum GroupSummaryDisplayMode {
		Default
	}
}
