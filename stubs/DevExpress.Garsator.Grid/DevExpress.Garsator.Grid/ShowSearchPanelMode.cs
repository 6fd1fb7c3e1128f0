// Stand-in for the grid's search panel display modes (absent framework).
namespace DevExpress.Garsator.Grid {
	public enum ShowSearchPanelMode {
		Default,
		Never
	}
}
