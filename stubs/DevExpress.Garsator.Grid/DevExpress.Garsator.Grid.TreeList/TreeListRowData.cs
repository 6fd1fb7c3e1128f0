// Stand-in for the control suite's tree list row data (absent framework).
namespace DevExpress.Garsator.Grid.TreeList {
	public class TreeListRowData : RowData {
		public TreeListNode Node { get; }
	}
}
