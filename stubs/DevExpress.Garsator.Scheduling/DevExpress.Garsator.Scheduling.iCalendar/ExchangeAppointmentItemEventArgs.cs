// Stand-in for the scheduler's exchange appointment item event arguments (absent framework).
namespace DevExpress.Garsator.Scheduling.iCalendar {
	public class ExchangeAppointmentItemEventArgs : System.EventArgs {
		public ExchangeAppointmentItemEventArgs(AppointmentItem appointmentItem) { }
		public string Id { get; set; }
	}
}
