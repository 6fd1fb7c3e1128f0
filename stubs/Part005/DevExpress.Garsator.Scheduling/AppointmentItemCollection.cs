// Stand-in for the scheduler's appointment item collection (absent framework).
using DevExpress.Garsator.Scheduling.Internal;

namespace DevExpress.Garsator.Scheduling {
	public class AppointmentItemCollection : SchedulerBoundCollectionBase<AppointmentItem> {
		public AppointmentItemCollection(SchedulerControl scheduler) : base(scheduler) { }
		public PatternController<AppointmentItem> PatternController { get; }
		public AppointmentItem CreateAppointment(object sourceObject) { return default; }
	}
}
