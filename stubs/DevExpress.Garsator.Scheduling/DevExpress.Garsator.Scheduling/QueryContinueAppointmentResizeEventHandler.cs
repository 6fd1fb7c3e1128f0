// Stand-in for the scheduler's QueryContinueAppointmentResize event handler (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public delegate void QueryContinueAppointmentResizeEventHandler(object sender, QueryContinueAppointmentResizeEventArgs e);
}
