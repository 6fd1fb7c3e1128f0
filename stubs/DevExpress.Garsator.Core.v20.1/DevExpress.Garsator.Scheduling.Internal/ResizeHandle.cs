// Stand-in for the scheduler's appointment resize handles (absent framework).
namespace DevExpress.Garsator.Scheduling.Internal {
	public enum ResizeHandle {
		Start,
		End
	}
}
