// Stand-in for the scheduler's CompleteAppointmentResize event handler (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public delegate void CompleteAppointmentResizeEventHandler(object sender, CompleteAppointmentResizeEventArgs e);
}
