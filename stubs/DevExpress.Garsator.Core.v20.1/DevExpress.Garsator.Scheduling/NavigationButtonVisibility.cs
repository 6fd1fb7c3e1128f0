// Stand-in for the scheduler's navigation button visibility, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public enum NavigationButtonVisibility {
		Auto
	}
}
