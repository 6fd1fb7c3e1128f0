// Stand-in for the scheduler's time region collection (absent framework).
using DevExpress.Garsator.Scheduling.Internal;

namespace DevExpress.Garsator.Scheduling {
	public class TimeRegionItemCollection : SchedulerBoundCollectionBase<TimeRegionItem> {
		public TimeRegionItemCollection(SchedulerControl scheduler) : base(scheduler) { }
		public PatternController<TimeRegionItem> PatternController { get; }
		public DateTimeSavingMode DateTimeSavingMode { get; }
		public bool ResourceSharing { get; }
		public void UpdateResourceSharingAndDateTimeSavingMode() { }
    }
}
