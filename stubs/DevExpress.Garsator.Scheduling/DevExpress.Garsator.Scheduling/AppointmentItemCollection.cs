// Stand-in for the scheduler's appointment item collection (absent framework).
using DevExpress.Garsator.Scheduling.Internal;

using DevExpress.XtraScheduler;
namespace DevExpress.Garsator.Scheduling {
	public class AppointmentItemCollection : SchedulerBoundCollectionBase<AppointmentItem> {
		public AppointmentItemCollection(SchedulerControl scheduler) : base(scheduler) { }
		public PatternController<AppointmentItem> PatternController { get; }
		public AppointmentItem CreateAppointment(object sourceObject) { return default; }
		public RemindersController RemindersController { get; }
		public DateTimeSavingMode DateTimeSavingMode { get; }
		public bool ResourceSharing { get; }
		public void UpdateResourceSharingAndDateTimeSavingMode() { }
		public AppointmentItem CopyAppointment(AppointmentItem item) { return default; }
		public void RestorePropertiesOfException(AppointmentItem item, bool value) { }
		public TreeController<AppointmentItem> TreeController { get; }
    }
}
