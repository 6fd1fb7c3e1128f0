// Stand-in for the scheduler's AppointmentWindowShowing event handler (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public delegate void AppointmentWindowShowingEventHandler(object sender, AppointmentWindowShowingEventArgs e);
}
