// Stand-in for the scheduler's appointment status collection (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public class AppointmentStatusItemCollection : SchedulerBoundCollectionBase<AppointmentStatusItem> {
		public AppointmentStatusItemCollection(SchedulerControl scheduler) : base(scheduler) { }
	}
}
