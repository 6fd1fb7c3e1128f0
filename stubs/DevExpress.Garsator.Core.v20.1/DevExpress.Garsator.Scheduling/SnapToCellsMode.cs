// Stand-in for the scheduler's snap to cells mode, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public enum SnapToCellsMode {
		Always,
		UpToTwoCells
	}
}
