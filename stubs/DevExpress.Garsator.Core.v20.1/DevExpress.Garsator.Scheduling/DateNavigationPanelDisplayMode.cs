// Stand-in for the scheduler's date navigation panel display mode, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public enum DateNavigationPanelDisplayMode {
		Day,
		Month
	}
}
