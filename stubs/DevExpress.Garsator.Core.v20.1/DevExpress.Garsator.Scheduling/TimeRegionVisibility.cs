// Stand-in for the scheduler's time region visibility modes (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public enum TimeRegionVisibility {
		Always
	}
}
