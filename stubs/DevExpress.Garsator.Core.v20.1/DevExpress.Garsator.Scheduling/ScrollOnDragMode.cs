// Stand-in for the scheduler's scroll on drag mode, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public enum ScrollOnDragMode {
		None,
		ScrollAll,
		ScrollResourceArea,
		ScrollTimeArea
	}
}
