// Stand-in for the control suite's tree list node (absent framework).
using System.Collections.ObjectModel;
namespace DevExpress.Garsator.Grid {
    public class TreeListNode {
        public int Level { get; }
		public TreeListNode RootNode { get; }
		public object Content { get; }
		public void ExpandAll() { }
		public TreeListNode ParentNode { get; }
		public TreeListNodeCollection Nodes { get; }
		public bool? IsChecked { get; set; }
		public bool IsExpanded { get; set; }
        public bool HasChildren { get; }
    }
}
