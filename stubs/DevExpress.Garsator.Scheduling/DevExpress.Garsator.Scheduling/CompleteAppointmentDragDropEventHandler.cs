// Stand-in for the scheduler's CompleteAppointmentDragDrop event handler (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public delegate void CompleteAppointmentDragDropEventHandler(object sender, CompleteAppointmentDragDropEventArgs e);
}
