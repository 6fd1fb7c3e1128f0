// Stand-in for the scheduler's appointment item exported event arguments, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.iCalendar.Core {
	public class AppointmentItemExportedEventArgs : System.EventArgs {
	}
}
