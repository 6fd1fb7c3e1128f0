// Stand-in for the scheduler's bound item collection base (absent framework).
using System.Collections.ObjectModel;

namespace DevExpress.Garsator.Scheduling {
	/// <summary>
	/// Lookups and creation return default; Refresh and the constructor do nothing.
	/// </summary>
	public class SchedulerBoundCollectionBase<T> : ObservableCollection<T> where T : SourceObjectContainer {
		public SchedulerBoundCollectionBase(SchedulerControl scheduler) { }
		public object Source { get; set; }
		public MappingsBase Mappings { get; set; }
		public bool IsBound { get; }
		public T GetById(object id) { return default; }
		public T GetBySourceObject(object source) { return default; }
		public void Refresh() { }
		public T CreateItem(object sourceObject) { return default; }
		public object CreateSourceObject() { return default; }
	}
}
