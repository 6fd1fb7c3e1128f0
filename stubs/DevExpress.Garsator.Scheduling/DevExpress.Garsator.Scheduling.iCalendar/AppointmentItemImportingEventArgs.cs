// Stand-in for the scheduler's appointment item importing event arguments, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.iCalendar {
	public class AppointmentItemImportingEventArgs : System.EventArgs {
		public AppointmentItemImportingEventArgs(AppointmentItem appointmentItem) { }
		public bool Cancel { get; set; }
	}
}
