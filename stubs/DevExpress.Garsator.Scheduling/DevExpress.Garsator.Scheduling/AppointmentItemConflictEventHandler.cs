// Stand-in for the scheduler's AppointmentItemConflict event handler (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public delegate void AppointmentItemConflictEventHandler(object sender, AppointmentItemConflictEventArgs e);
}
