// Stand-in for the scheduler's give appointment drag feedback event args, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public class GiveAppointmentDragFeedbackEventArgs : System.EventArgs {
	}
}
