// Stand-in for the scheduler's AppointmentEditing event handler (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public delegate void AppointmentEditingEventHandler(object sender, AppointmentEditingEventArgs e);
}
