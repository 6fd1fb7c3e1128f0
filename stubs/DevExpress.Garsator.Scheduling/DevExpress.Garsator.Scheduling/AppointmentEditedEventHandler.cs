// Stand-in for the scheduler's AppointmentEdited event handler (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public delegate void AppointmentEditedEventHandler(object sender, AppointmentEditedEventArgs e);
}
