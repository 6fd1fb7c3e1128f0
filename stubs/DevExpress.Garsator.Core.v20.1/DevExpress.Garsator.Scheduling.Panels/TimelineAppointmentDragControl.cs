// Stand-in for the scheduler's timeline appointment drag control, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.Panels {
	public class TimelineAppointmentDragControl {
	}
}
