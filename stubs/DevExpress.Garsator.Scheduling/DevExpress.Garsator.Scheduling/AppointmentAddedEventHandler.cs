// Stand-in for the scheduler's AppointmentAdded event handler (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public delegate void AppointmentAddedEventHandler(object sender, AppointmentAddedEventArgs e);
}
