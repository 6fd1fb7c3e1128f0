// Stand-in for the scheduler's exchange appointment item event handler (absent framework).
namespace DevExpress.Garsator.Scheduling.iCalendar {
	public delegate void ExchangeAppointmentItemEventHandler(object sender, ExchangeAppointmentItemEventArgs e);
}
