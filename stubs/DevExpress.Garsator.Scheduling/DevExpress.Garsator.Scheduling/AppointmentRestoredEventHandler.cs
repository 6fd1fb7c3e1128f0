// Stand-in for the scheduler's AppointmentRestored event handler (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public delegate void AppointmentRestoredEventHandler(object sender, AppointmentRestoredEventArgs e);
}
