// Stand-in for the scheduler's AppointmentItemCancel event handler (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public delegate void AppointmentItemCancelEventHandler(object sender, AppointmentItemCancelEventArgs e);
}
