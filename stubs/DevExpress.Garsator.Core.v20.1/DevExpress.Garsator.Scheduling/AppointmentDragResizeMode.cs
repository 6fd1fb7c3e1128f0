// Stand-in for the scheduler's appointment drag and resize modes (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public enum AppointmentDragResizeMode {
		SnapToCell
	}
}
