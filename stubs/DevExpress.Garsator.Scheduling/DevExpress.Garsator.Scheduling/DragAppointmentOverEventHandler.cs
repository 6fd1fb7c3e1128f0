// Stand-in for the scheduler's DragAppointmentOver event handler (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public delegate void DragAppointmentOverEventHandler(object sender, DragAppointmentOverEventArgs e);
}
