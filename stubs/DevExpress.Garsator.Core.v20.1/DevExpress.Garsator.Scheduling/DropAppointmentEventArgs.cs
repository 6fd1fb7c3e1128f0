// Stand-in for the scheduler's drop appointment event args, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public class DropAppointmentEventArgs : System.EventArgs {
	}
}
