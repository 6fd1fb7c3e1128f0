// Stand-in for the scheduler's FilterAppointment event handler (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public delegate void FilterAppointmentEventHandler(object sender, FilterAppointmentEventArgs e);
}
