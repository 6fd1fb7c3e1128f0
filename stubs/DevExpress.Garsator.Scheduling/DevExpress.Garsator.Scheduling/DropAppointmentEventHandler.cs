// Stand-in for the scheduler's DropAppointment event handler (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public delegate void DropAppointmentEventHandler(object sender, DropAppointmentEventArgs e);
}
