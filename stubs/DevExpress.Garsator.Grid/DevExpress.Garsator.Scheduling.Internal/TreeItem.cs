// Stand-in for the scheduler's tree item, which the part's sources lack (absent framework).
using DevExpress.Data.TreeList;
using DevExpress.Garsator.Grid;

namespace DevExpress.Garsator.Scheduling.Internal {
	public class TreeItem : TreeListNode, ITreeItem, ITreeNode {
		public string Caption { get; set; }
		public static TreeItem CreateBound(object item, string[] groupIdPath, string[] checkBoxPath, string[] captionPath) { return default; }
	}
}
