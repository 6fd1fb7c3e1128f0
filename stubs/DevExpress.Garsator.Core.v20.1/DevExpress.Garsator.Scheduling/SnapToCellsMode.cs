// Stand-in for the scheduler's snap-to-cells modes (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public enum SnapToCellsMode {
		Always,
		UpToTwoCells
	}
}
