// Stand-in for the scheduler's resource item collection (absent framework).
using System.Collections.ObjectModel;

namespace DevExpress.Garsator.Scheduling {
	public class ResourceItemCollection : SchedulerBoundCollectionBase<ResourceItem> {
		public ResourceItemCollection(SchedulerControl scheduler) : base(scheduler) { }
		public ObservableCollection<ResourceItem> VisibleResources { get; }
		public ResourceItem GetById(object id) { return default; }
    }
}
