// Stand-in for the scheduler's time region collection (absent framework).
using System.Collections.Generic;
using DevExpress.Garsator.Scheduling.Internal;

namespace DevExpress.Garsator.Scheduling {
	/// <summary>
	/// Methods do nothing; get-only properties are never set and stay default.
	/// </summary>
	public class TimeRegionItemCollection : SchedulerBoundCollectionBase<TimeRegionItem> {
		public TimeRegionItemCollection(SchedulerControl scheduler) : base(scheduler) { }
		public PatternController<TimeRegionItem> PatternController { get; }
		public DateTimeSavingMode DateTimeSavingMode { get; }
		public bool ResourceSharing { get; }
		public void UpdateResourceSharingAndDateTimeSavingMode() { }
		public TreeController<TimeRegionItem> TreeController { get; }
		public void SortItems(List<TimeRegionItem> items) { }
    }
}
