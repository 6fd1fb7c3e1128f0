// Stand-in for the scheduler's QueryContinueAppointmentDrag event handler (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public delegate void QueryContinueAppointmentDragEventHandler(object sender, QueryContinueAppointmentDragEventArgs e);
}
