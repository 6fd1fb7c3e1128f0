// Stand-in for the scheduler's AppointmentAdding event handler (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public delegate void AppointmentAddingEventHandler(object sender, AppointmentAddingEventArgs e);
}
