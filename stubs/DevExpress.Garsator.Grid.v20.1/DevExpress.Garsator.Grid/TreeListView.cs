// Stand-in for the control suite's tree list view (absent framework).
using DevExpress.Garsator.Grid.Native;
using System.Collections.Generic;
using System.Windows;
namespace DevExpress.Garsator.Grid {
    public class TreeListView : DataViewBase, ITableView {
        public TreeListNode FocusedNode { get; set; }
        public double RowIndent { get; }
        public DataProviderBase DataProviderBase { get; }
		public DevExpress.Garsator.Grid.Native.TableViewBehavior TableViewBehavior { get; }
		public DevExpress.Garsator.Grid.Native.TreeListViewBehavior TreeListViewBehavior { get; }
		public IList<ColumnBase> ViewportVisibleColumns { get; }
		public RowData NewItemRowData { get; }
		public DevExpress.Garsator.Grid.TreeList.TreeListDataProvider TreeListDataProvider { get; }
		public string IsCheckBoxEnabledFieldName { get; }
		public string ExpandStateFieldName { get; }
		public RowMarginControlDisplayMode RowMarginControlDisplayMode { get; }
		public int ServiceIndentsCount { get; }
		public bool ShowHorizontalLines { get; }
		public IList<ColumnBase> VisibleColumns { get; }
		public bool AllowHorizontalScrollingVirtualization { get; }
		public bool AutoWidth { get; }
		public FrameworkElement ScrollContentPresenter { get; }
		public int GetNodeVisibleIndex(TreeListNode node) { return default; }
		public TreeListNode GetNodeByVisibleIndex(int visibleIndex) { return default; }
		public TreeListNode GetNodeByCellValue(string fieldName, object value) { return default; }
		public ColumnBase GetTreeColumn() { return default; }
		public bool RequestUIUpdate() { return default; }
		internal DevExpress.Garsator.Grid.Native.GridRowsEnumerator CreateVisibleRowsEnumerator() { return default; }
        public event System.EventHandler NodeChanged;
        public event System.EventHandler ShownEditor;
        public bool Nodes { get; set; }
        public object ActiveEditor { get; set; }
        public void ExpandAllNodes() { }
        public void ShowEditor() { }
    }
}
