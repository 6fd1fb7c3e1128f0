// Stand-in for the scheduler's time region snap to cells mode, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public enum TimeRegionSnapToCellsMode {
		Never
	}
}
