// Stand-in for the scheduler's complete appointment drag drop event args, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public class CompleteAppointmentDragDropEventArgs : System.EventArgs {
	}
}
