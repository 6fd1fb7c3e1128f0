// Stand-in for the scheduler's CommitAppointmentResize event handler (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public delegate void CommitAppointmentResizeEventHandler(object sender, CommitAppointmentResizeEventArgs e);
}
