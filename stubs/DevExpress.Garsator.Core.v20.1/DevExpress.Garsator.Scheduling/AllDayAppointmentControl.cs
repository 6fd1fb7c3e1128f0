// Stand-in for the scheduler's all day appointment control, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public class AllDayAppointmentControl {
	}
}
