// Stand-in for the scheduler's query continue appointment drag event args, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public class QueryContinueAppointmentDragEventArgs : System.EventArgs {
	}
}
