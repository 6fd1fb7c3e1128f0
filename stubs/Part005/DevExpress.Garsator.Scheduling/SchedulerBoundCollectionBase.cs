// Stand-in for the scheduler's bound item collection base (absent framework).
using System.Collections.ObjectModel;

namespace DevExpress.Garsator.Scheduling {
	public class SchedulerBoundCollectionBase<T> : ObservableCollection<T> where T : SourceObjectContainer {
		public SchedulerBoundCollectionBase(SchedulerControl scheduler) { }
	}
}
