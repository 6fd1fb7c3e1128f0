// Stand-in for the scheduler's AppointmentItem event handler (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public delegate void AppointmentItemEventHandler(object sender, AppointmentItemEventArgs e);
}
