// Stand-in for the scheduler's tree manager base, which the part's sources lack (absent framework).
namespace DevExpress.Garsator.Scheduling.Internal {
	public abstract class TreeManagerBase {
		public abstract ITreeGroup CreateTreeGroup(object group, object id);
		public abstract ITreeItem CreateTreeItem(object item);
		protected void BindCore(object itemsSource, object groupsSource, object rootValue) { }
	}
}
