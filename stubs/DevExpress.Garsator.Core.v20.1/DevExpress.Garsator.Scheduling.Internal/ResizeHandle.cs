// Stand-in for the scheduler's resize handle, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.Internal {
	public enum ResizeHandle {
		End,
		Start
	}
}
