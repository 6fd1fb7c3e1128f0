// Stand-in for the scheduler's StartAppointmentDragFromOutside event handler (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public delegate void StartAppointmentDragFromOutsideEventHandler(object sender, StartAppointmentDragFromOutsideEventArgs e);
}
