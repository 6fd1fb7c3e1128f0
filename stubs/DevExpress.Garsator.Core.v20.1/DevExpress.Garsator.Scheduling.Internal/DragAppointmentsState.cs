// Stand-in for the scheduler's drag appointments state, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.Internal {
	public enum DragAppointmentsState {
		Cancel,
		Clear,
		Complete,
		ContextMenu,
		Drop,
		HideDrag,
		MouseMove,
		ShowDrag
	}
}
