// Stand-in for the scheduler's StartAppointmentDrag event handler (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public delegate void StartAppointmentDragEventHandler(object sender, StartAppointmentDragEventArgs e);
}
