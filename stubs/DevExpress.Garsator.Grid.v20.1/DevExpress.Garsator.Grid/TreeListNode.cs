// Stand-in for the control suite's tree list node (absent framework).
namespace DevExpress.Garsator.Grid {
    public class TreeListNode {
        public int Level { get; }
		public TreeListNode RootNode { get; }
		public object Content { get; }
		public void ExpandAll() { }
        public bool HasChildren { get; }
        public TreeListNode ParentNode { get; }
        public bool IsExpanded { get; set; }
    }
}
