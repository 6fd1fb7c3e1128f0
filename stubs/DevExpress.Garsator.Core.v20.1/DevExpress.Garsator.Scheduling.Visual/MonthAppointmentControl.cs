// Stand-in for the scheduler's month appointment control, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.Visual {
	public class MonthAppointmentControl {
	}
}
