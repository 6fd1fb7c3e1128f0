// Stand-in for the scheduler's show search panel mode, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public enum ShowSearchPanelMode {
		Default,
		Never
	}
}
