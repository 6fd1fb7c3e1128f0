// Stand-in for the scheduler's day appointment drag control, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.Panels {
	public class DayAppointmentDragControl {
	}
}
