// Stand-in for the control suite's tree list view (absent framework).
using DevExpress.Garsator.Grid.Native;
namespace DevExpress.Garsator.Grid {
    public class TreeListView : DataViewBase {
        public TreeListNode FocusedNode { get; set; }
        public double RowIndent { get; }
        public DataProviderBase DataProviderBase { get; }
    }
}
