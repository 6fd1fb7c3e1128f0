// Stand-in for the scheduler's time region visibility, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public enum TimeRegionVisibility {
		Always
	}
}
