// Stand-in for the scheduler's view model of an appointment being dragged or resized (absent framework).
namespace DevExpress.Garsator.Scheduling.Internal {
	public class AppointmentDragResizeViewModel {
	}
}
