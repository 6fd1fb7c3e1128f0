// Stand-in for the scheduler's appointment resize actions (absent framework).
namespace DevExpress.Garsator.Scheduling.Internal {
	public enum ResizeAction {
		Continue,
		Cancel,
		Commit
	}
}
