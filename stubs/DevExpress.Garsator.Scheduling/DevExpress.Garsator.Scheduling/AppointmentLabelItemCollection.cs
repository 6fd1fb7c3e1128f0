// Stand-in for the scheduler's appointment label collection (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public class AppointmentLabelItemCollection : SchedulerBoundCollectionBase<AppointmentLabelItem> {
		public AppointmentLabelItemCollection(SchedulerControl scheduler) : base(scheduler) { }
	}
}
