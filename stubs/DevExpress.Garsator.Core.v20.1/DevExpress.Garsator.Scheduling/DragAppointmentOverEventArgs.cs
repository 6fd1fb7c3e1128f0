// Stand-in for the scheduler's drag appointment over event args, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public class DragAppointmentOverEventArgs : System.EventArgs {
	}
}
