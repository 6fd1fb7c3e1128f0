// Stand-in for the scheduler's appointment edit view model, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public class AppointmentEditViewModel {
	}
}
