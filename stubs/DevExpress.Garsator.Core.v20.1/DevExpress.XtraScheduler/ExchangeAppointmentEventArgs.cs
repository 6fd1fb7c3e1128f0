// Stand-in for the scheduler engine's exchange appointment event arguments (absent framework).
namespace DevExpress.XtraScheduler {
	public class ExchangeAppointmentEventArgs : System.EventArgs {
		public Appointment Appointment { get; set; }
		public string Id { get; set; }
	}
}
