// Stand-in for the scheduler's AppointmentRestoring event handler (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public delegate void AppointmentRestoringEventHandler(object sender, AppointmentRestoringEventArgs e);
}
