// Stand-in for the scheduler's tree group, which the part's sources lack (absent framework).
using DevExpress.Data.TreeList;
using DevExpress.Garsator.Grid;

namespace DevExpress.Garsator.Scheduling.Internal {
	public class TreeGroup : TreeListNode, ITreeGroup, ITreeNode {
		public object Id { get; set; }
		public string Caption { get; set; }
		public static TreeGroup CreateBound(object group, string[] idPath, string[] parentIdPath, string[] checkBoxPath, string[] captionPath) { return default; }
		public static TreeGroup CreateStandalone(object id) { return default; }
	}
}
