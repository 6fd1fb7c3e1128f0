// Stand-in for the scheduler's navigation button visibility modes (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public enum NavigationButtonVisibility {
		Auto
	}
}
