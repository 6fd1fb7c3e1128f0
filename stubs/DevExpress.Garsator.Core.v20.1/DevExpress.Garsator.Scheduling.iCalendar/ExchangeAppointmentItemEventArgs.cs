// Stand-in for the scheduler's exchange appointment item event args, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.iCalendar {
	public class ExchangeAppointmentItemEventArgs : System.EventArgs {
	}
}
