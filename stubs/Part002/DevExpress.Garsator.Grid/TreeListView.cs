// Stand-in for the control suite's tree list view (absent framework).
using DevExpress.Garsator.Grid.Native;
using System.Collections.Generic;
using System.Windows;
using System;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using DevExpress.Garsator.Core;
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
		public bool ShowHorizontalLines { get; set; }
		public IList<ColumnBase> VisibleColumns { get; }
		public bool AllowHorizontalScrollingVirtualization { get; }
		public bool AutoWidth { get; }
		public FrameworkElement ScrollContentPresenter { get; }
		public int GetNodeVisibleIndex(TreeListNode node) { return default; }
		public TreeListNode GetNodeByVisibleIndex(int visibleIndex) { return default; }
		public TreeListNode GetNodeByCellValue(string fieldName, object value) { return default; }
		public ColumnBase GetTreeColumn() { return default; }
		public bool RequestUIUpdate() { return default; }
		public bool AllowEditing { get; set; }
		public bool AllowScrollingOnDrag { get; set; }
		public bool AllowTreeIndentScrolling { get; set; }
		public bool FetchSublevelChildrenOnExpand { get; set; }
		public bool ShowColumnHeaders { get; set; }
		public bool ShowIndicator { get; set; }
		public bool ShowNodeImages { get; set; }
		public bool ShowVerticalLines { get; set; }
		public bool ShowFocusedRectangle { get; set; }
		public string TreeColumnFieldName { get; set; }
		public TreeListLineStyle TreeLineStyle { get; set; }
		public System.Windows.Controls.ScrollBarVisibility VerticalScrollbarVisibility { get; set; }
		public TreeListNodeCollection Nodes { get; }
		public DevExpress.Garsator.Editors.BaseEdit ActiveEditor { get; }
		public void BestFitColumns() { }
		public void ShowEditor(bool selectAll) { }
		public void CloseEditor() { }
		public DevExpress.Garsator.Grid.TreeList.TreeListViewHitInfo CalcHitInfo(Point point) { return default; }
		public TreeListNode GetNodeByRowHandle(int rowHandle) { return default; }
		public event System.EventHandler<DevExpress.Garsator.Grid.TreeList.TreeListNodeEventArgs> NodeExpanded;
		public event System.EventHandler<DevExpress.Garsator.Grid.TreeList.TreeListEditorEventArgs> HiddenEditor;
		public event System.EventHandler<DevExpress.Garsator.Grid.TreeList.TreeListCellValueChangedEventArgs> CellValueChanged;
		internal DevExpress.Garsator.Grid.Native.GridRowsEnumerator CreateVisibleRowsEnumerator() { return default; }
		public object RootValue { get; set; }
		public event EventHandler<TreeListNodeChangedEventArgs> NodeChanged;
		public event EventHandler<DragRecordOverEventArgs> DragRecordOver;
		public event EventHandler<DevExpress.Garsator.Grid.TreeList.TreeListNodeEventArgs> NodeCheckStateChanged;
		public TreeListNode GetNodeByContent(object content) { return default; }
    }
}
