// Stand-in for the scheduler's resize action, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.Internal {
	public enum ResizeAction {
		Cancel,
		Commit,
		Continue
	}
}
