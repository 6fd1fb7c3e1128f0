// Stand-in for the scheduler's start appointment drag event args, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public class StartAppointmentDragEventArgs : System.EventArgs {
	}
}
