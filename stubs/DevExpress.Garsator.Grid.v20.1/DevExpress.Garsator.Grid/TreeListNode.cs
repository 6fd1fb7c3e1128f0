// Stand-in for the control suite's tree list node (absent framework).
namespace DevExpress.Garsator.Grid {
    public class TreeListNode {
        public int Level { get; }
		public TreeListNode RootNode { get; }
		public object Content { get; }
		public void ExpandAll() { }
        public bool ParentNode { get; set; }
        public object IsExpanded { get; set; }
    }
}
