// Stand-in for the scheduler's resource item collection (absent framework).
namespace DevExpress.Garsator.Scheduling {
	public class ResourceItemCollection : SchedulerBoundCollectionBase<ResourceItem> {
		public ResourceItemCollection(SchedulerControl scheduler) : base(scheduler) { }
		public ResourceItem GetById(object id) { return default; }
	}
}
