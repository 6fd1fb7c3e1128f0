// Stand-in for the scheduler's appointment inplace editor view model, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public class AppointmentInplaceEditorViewModel {
	}
}
