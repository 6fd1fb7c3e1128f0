// Stand-in for the scheduler's AppointmentItemDragDrop event handler (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public delegate void AppointmentItemDragDropEventHandler(object sender, AppointmentItemDragDropEventArgs e);
}
