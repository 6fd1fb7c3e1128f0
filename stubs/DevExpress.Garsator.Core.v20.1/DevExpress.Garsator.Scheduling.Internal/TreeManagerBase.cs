// Stand-in for the scheduler's tree manager base, which the part's sources lack (absent framework).
using System.Collections.ObjectModel;
using DevExpress.Data.TreeList;

namespace DevExpress.Garsator.Scheduling.Internal {
	public abstract class TreeManagerBase {
		public ObservableCollection<ITreeNode> Tree { get; }
		public abstract ITreeGroup CreateTreeGroup(object group, object id);
		public abstract ITreeItem CreateTreeItem(object item);
		protected void BindCore(object itemsSource, object groupsSource, object rootValue) { }
		public object CreateTreeGroupSourceObject() { return default; }
	}
}
