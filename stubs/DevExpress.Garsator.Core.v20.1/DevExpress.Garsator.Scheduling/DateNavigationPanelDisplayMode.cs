// Stand-in for the scheduler's date navigation panel display mode (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public enum DateNavigationPanelDisplayMode {
		Day,
		Month
	}
}
