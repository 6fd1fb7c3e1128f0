// Stand-in for the scheduler's resize state, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.Internal {
	public enum ResizeState {
		Commit,
		Continue,
		Start
	}
}
