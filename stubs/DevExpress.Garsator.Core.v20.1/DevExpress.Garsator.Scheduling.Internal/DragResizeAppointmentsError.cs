// Stand-in for the scheduler's drag and resize errors (absent framework).
namespace DevExpress.Garsator.Scheduling.Internal {
	public enum DragResizeAppointmentsError {
		None,
		InvalidChangeResources,
		InvalidChangeTime
	}
}
