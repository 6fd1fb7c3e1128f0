// Stand-in for the scheduler engine's appointment imported event arguments (absent framework).
namespace DevExpress.XtraScheduler {
	public class AppointmentImportedEventArgs : System.EventArgs {
		public Appointment Appointment { get; set; }
	}
}
