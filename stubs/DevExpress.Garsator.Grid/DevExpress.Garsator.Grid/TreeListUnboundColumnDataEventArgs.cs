// Stand-in for the tree list's unbound column data event arguments (absent framework).
namespace DevExpress.Garsator.Grid {
	public class TreeListUnboundColumnDataEventArgs : System.EventArgs {
		public TreeListColumn Column { get; set; }
		public TreeListNode Node { get; set; }
		public bool IsSetData { get; set; }
		public bool IsGetData { get; set; }
		public object Value { get; set; }
	}
}
