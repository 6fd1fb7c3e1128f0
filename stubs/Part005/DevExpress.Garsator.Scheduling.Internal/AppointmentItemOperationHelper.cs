// Stand-in for the scheduler's appointment operation helper (absent framework).
namespace DevExpress.Garsator.Scheduling.Internal {
	public static class AppointmentItemOperationHelper {
		public static bool CanResizeAppointment(SchedulerControl scheduler, AppointmentItem appointment) { return default; }
	}
}
