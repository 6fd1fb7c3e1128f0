// Stand-in for the scheduler's resize appointment state, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.Internal {
	public enum ResizeAppointmentState {
		Cancel,
		Commit,
		Continue,
		MouseMove,
		None
	}
}
