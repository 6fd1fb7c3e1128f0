// Stand-in for the scheduler's appointment item collection (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public class AppointmentItemCollection : SchedulerBoundCollectionBase<AppointmentItem> {
		public AppointmentItemCollection(SchedulerControl scheduler) : base(scheduler) { }
	}
}
