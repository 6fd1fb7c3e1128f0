// Stand-in for the scheduler's appointment item imported event arguments, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.iCalendar {
	public class AppointmentItemImportedEventArgs : System.EventArgs {
		public AppointmentItemImportedEventArgs(AppointmentItem appointmentItem) { }
	}
}
