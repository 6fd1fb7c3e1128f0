// Stand-in for the scheduler engine's appointment importing event arguments (absent framework).
namespace DevExpress.XtraScheduler {
	public class AppointmentImportingEventArgs : System.EventArgs {
		public Appointment Appointment { get; set; }
		public bool Cancel { get; set; }
	}
}
