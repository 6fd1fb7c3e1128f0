// Stand-in for the scheduler's time region collection (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public class TimeRegionItemCollection : SchedulerBoundCollectionBase<TimeRegionItem> {
		public TimeRegionItemCollection(SchedulerControl scheduler) : base(scheduler) { }
		public DateTimeSavingMode DateTimeSavingMode { get; }
		public bool ResourceSharing { get; }
		public void UpdateResourceSharingAndDateTimeSavingMode() { }
	}
}
