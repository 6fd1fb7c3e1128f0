// Stand-in for the scheduler's time region snap-to-cells modes (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public enum TimeRegionSnapToCellsMode {
		Never
	}
}
