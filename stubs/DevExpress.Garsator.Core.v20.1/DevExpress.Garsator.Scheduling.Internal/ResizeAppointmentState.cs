// Stand-in for the scheduler's appointment resize states (absent framework).
namespace DevExpress.Garsator.Scheduling.Internal {
	public enum ResizeAppointmentState {
		None,
		MouseMove,
		Continue,
		Cancel,
		Commit
	}
}
