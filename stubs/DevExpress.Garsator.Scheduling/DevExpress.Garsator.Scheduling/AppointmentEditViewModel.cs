// Stand-in for the scheduler's appointment edit window view model (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public class AppointmentEditViewModel {
		public SchedulerControl Scheduler { get; set; }
		public AppointmentItem EditAppointment { get; set; }
	}
}
