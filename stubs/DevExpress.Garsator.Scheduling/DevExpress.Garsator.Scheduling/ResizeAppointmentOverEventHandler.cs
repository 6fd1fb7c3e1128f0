// Stand-in for the scheduler's ResizeAppointmentOver event handler (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public delegate void ResizeAppointmentOverEventHandler(object sender, ResizeAppointmentOverEventArgs e);
}
