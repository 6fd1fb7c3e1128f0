// Stand-in for the scheduler's start appointment drag from outside event args, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public class StartAppointmentDragFromOutsideEventArgs : System.EventArgs {
	}
}
