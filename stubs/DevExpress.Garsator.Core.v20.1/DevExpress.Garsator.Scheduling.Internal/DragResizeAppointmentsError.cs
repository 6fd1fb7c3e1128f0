// Stand-in for the scheduler's drag resize appointments error, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.Internal {
	public enum DragResizeAppointmentsError {
		InvalidChangeResources,
		InvalidChangeTime,
		None
	}
}
