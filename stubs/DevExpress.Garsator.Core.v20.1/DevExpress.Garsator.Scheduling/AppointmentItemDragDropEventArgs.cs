// Stand-in for the scheduler's appointment item drag drop event args, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public class AppointmentItemDragDropEventArgs : System.EventArgs {
	}
}
