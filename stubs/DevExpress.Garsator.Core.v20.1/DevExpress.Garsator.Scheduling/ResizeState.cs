// Stand-in for the scheduler's appointment resize event states (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public enum ResizeState {
		Start,
		Continue,
		Commit
	}
}
