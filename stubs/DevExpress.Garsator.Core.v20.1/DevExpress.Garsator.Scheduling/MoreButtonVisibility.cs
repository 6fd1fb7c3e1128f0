// Stand-in for the scheduler's more button visibility, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public enum MoreButtonVisibility {
		Auto
	}
}
