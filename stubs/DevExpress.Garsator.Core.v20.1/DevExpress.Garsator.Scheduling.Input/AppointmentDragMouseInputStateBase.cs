// Stand-in for the scheduler's appointment drag mouse input state base, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.Input {
	public class AppointmentDragMouseInputStateBase {
	}
}
