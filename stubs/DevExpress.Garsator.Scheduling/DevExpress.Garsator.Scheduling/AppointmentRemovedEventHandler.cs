// Stand-in for the scheduler's AppointmentRemoved event handler (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public delegate void AppointmentRemovedEventHandler(object sender, AppointmentRemovedEventArgs e);
}
