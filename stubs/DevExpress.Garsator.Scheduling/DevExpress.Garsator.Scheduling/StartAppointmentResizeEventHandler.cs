// Stand-in for the scheduler's StartAppointmentResize event handler (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public delegate void StartAppointmentResizeEventHandler(object sender, StartAppointmentResizeEventArgs e);
}
