// Stand-in for the scheduler's appointment view model, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.VisualData {
	public class AppointmentViewModel {
	}
}
