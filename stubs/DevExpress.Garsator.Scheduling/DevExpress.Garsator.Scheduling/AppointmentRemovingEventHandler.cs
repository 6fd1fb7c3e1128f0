// Stand-in for the scheduler's AppointmentRemoving event handler (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public delegate void AppointmentRemovingEventHandler(object sender, AppointmentRemovingEventArgs e);
}
