// Stand-in for the scheduler's scroll-on-drag modes (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public enum ScrollOnDragMode {
		None,
		ScrollAll,
		ScrollResourceArea,
		ScrollTimeArea
	}
}
