// Stand-in for the scheduler's more-button visibility modes (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public enum MoreButtonVisibility {
		Auto
	}
}
