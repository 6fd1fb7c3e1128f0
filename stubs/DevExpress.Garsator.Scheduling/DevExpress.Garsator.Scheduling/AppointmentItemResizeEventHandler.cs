// Stand-in for the scheduler's AppointmentItemResize event handler (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public delegate void AppointmentItemResizeEventHandler(object sender, AppointmentItemResizeEventArgs e);
}
