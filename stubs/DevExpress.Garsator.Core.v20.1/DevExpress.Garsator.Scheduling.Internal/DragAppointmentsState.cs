// Stand-in for the scheduler's appointment drag states (absent framework).
namespace DevExpress.Garsator.Scheduling.Internal {
	public enum DragAppointmentsState {
		Clear,
		MouseMove,
		ShowDrag,
		HideDrag,
		ContextMenu,
		Drop,
		Cancel,
		Complete
	}
}
