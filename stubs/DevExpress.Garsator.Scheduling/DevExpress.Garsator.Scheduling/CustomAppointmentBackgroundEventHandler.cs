// Stand-in for the scheduler's CustomAppointmentBackground event handler (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public delegate void CustomAppointmentBackgroundEventHandler(object sender, CustomAppointmentBackgroundEventArgs e);
}
