// Stand-in for the scheduler's AppointmentItemOperation event handler (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public delegate void AppointmentItemOperationEventHandler(object sender, AppointmentItemOperationEventArgs e);
}
