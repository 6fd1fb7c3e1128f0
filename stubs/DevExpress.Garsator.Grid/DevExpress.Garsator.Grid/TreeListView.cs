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
		/// <summary>
		/// Gives 0 for any node here, whereas the library's view works out the node's position
		/// among the visible rows.
		/// </summary>
		public int GetNodeVisibleIndex(TreeListNode node) { return default; }
		/// <summary>
		/// Gives null for every index, while the library returns the node shown at that visible
		/// position.
		/// </summary>
		public TreeListNode GetNodeByVisibleIndex(int visibleIndex) { return default; }
		public TreeListNode GetNodeByCellValue(string fieldName, object value) { return default; }
		protected internal virtual ColumnBase GetTreeColumn() { return default; }
		internal virtual bool RequestUIUpdate() { return default; }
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
		/// <summary>
		/// Never assigned, so it reads null, while the library's view exposes its root nodes here.
		/// </summary>
		public TreeListNodeCollection Nodes { get; }
		public DevExpress.Garsator.Editors.BaseEdit ActiveEditor { get; }
		/// <summary>
		/// Empty body, so columns keep their widths, unlike the library, which sizes them to fit
		/// their content.
		/// </summary>
		public void BestFitColumns() { }
		/// <summary>
		/// Both editor calls do nothing here, while in the library they open and close the focused
		/// cell's editor.
		/// </summary>
		public void ShowEditor(bool selectAll) { }
		public void CloseEditor() { }
		/// <summary>
		/// Both overloads give null instead of the library's hit information for the point or
		/// element.
		/// </summary>
		public DevExpress.Garsator.Grid.TreeList.TreeListViewHitInfo CalcHitInfo(Point point) { return default; }
		public DevExpress.Garsator.Grid.TreeList.TreeListViewHitInfo CalcHitInfo(DependencyObject d) { return default; }
		public TreeListNode GetNodeByRowHandle(int rowHandle) { return default; }
		/// <summary>
		/// Nothing in this stub raises its events, unlike the library's view.
		/// </summary>
		public event System.EventHandler<DevExpress.Garsator.Grid.TreeList.TreeListNodeEventArgs> NodeExpanded;
		public event System.EventHandler<DevExpress.Garsator.Grid.TreeList.TreeListEditorEventArgs> HiddenEditor;
		public event System.EventHandler<DevExpress.Garsator.Grid.TreeList.TreeListCellValueChangedEventArgs> CellValueChanged;
		internal DevExpress.Garsator.Grid.Native.GridRowsEnumerator CreateVisibleRowsEnumerator() { return default; }
		public object RootValue { get; set; }
		public event EventHandler<DevExpress.Garsator.Grid.TreeList.TreeListNodeChangedEventArgs> NodeChanged;
		public event EventHandler<DragRecordOverEventArgs> DragRecordOver;
		public event EventHandler<TreeListUnboundColumnDataEventArgs> CustomUnboundColumnData;
		public TreeListViewCommands Commands { get; }
		public Control SearchControl { get; }
		public bool ActualShowSearchPanel { get; }
		public ShowSearchPanelMode ShowSearchPanelMode { get; set; }
		public event EventHandler<DevExpress.Garsator.Grid.TreeList.TreeListNodeEventArgs> NodeCheckStateChanged;
		/// <summary>
		/// Gives null for any content, while the library finds the node bound to that content.
		/// </summary>
		public TreeListNode GetNodeByContent(object content) { return default; }
		protected internal virtual void ChildrenPropertyUpdate() { }
		protected internal virtual void OnChildNodesSelectorChanged() { }
		internal virtual string ActualChildNodesPath() { return default; }
		internal virtual IChildNodesSelector ActualChildNodesSelector() { return default; }
		internal virtual void OnKeyFieldNameChanged(string fieldName) { }
		internal virtual string ActualKeyFieldName() { return default; }
		internal virtual void OnParentFieldNameChanged(string fieldName) { }
		internal virtual string ActualParentFieldName() { return default; }
		internal virtual void OnItemsSourceModeChanged() { }
		internal virtual void DeleteFocusedRowCommand() { }
		internal virtual void RaiseCellValueChanged(int rowHandle, ColumnBase columnBase, object newValue, object oldValue) { }
		protected internal virtual void RaiseInitNewNode(TreeListNode nodeBase) { }
		internal virtual bool RaiseShowingEditor(int rowHanlde, ColumnBase columnBase) { return default; }
		protected internal virtual double MaxAvailableWidth { get { return default; } }
		protected internal virtual double AdditionalElementWidth { get; set; }
		protected internal virtual double ActualColumnsWidth { get { return default; } }
		protected internal virtual double AdditionalElementOffset { get { return default; } }
		protected internal virtual double ActualAdditionalElementOffset { get { return default; } }
		protected virtual void UpdateTotalSummaries() { }
		protected internal virtual bool CanScrollLeft() { return default; }
		protected internal virtual bool CanScrollRight() { return default; }
		protected internal virtual bool CanScrollUp() { return default; }
		protected internal virtual bool CanScrollDown() { return default; }
		protected internal virtual void ScrollToHorizontalOffset(double offset, bool useAccumulator) { }
		protected internal virtual void ScrollToVerticalOffset(double offset, bool useAccumulator) { }
		protected internal virtual void MouseWheelUp(int lineCount) { }
		protected internal virtual void MouseWheelDown(int lineCount) { }
		protected internal virtual void MouseWheelLeft(int lineCount) { }
		protected internal virtual void MouseWheelRight(int lineCount) { }
		protected internal virtual void TouchHorizontalOffset(double delta) { }
		protected internal virtual void ProcessManipulationScaling(Vector scale) { }
		protected internal virtual void OnVerticalScrollBarWidthChanged() { }
		protected internal virtual FrameworkElement CreateAdditionalElement() { return default; }
		protected internal virtual FrameworkElement CreateScrollBarAdditionalElement() { return default; }
		protected internal virtual void UpdateRowFocusWithinState(RowData rowData) { }
		protected internal virtual FrameworkElement CreateRowsPanelAdditionalElement() { return default; }
		protected internal virtual FrameworkElement CreateRowsPanelBackgroundContainer() { return default; }
		protected internal virtual FrameworkElement CreateSplitterAdditionalElement() { return default; }
		protected internal virtual FrameworkElement CreateHeaderAdditionalElement() { return default; }
		protected virtual DevExpress.Garsator.Grid.TreeList.TreeListDataProvider CreateDataProvider() { return default; }
		internal virtual IEnumerable<DevExpress.Garsator.Grid.Core.Native.DataDependentEntityInfo> GetDataDependentEntityInfo() { return default; }
		internal virtual bool IsTreeColumnSpecified { get { return default; } }
		protected internal virtual void OnBeginArrangeRows() { }
		protected internal virtual void OnArrangeRow(IItem item, double offset, double height) { }
		protected internal virtual void OnEndArrangeRows() { }
		internal virtual TreeListNode CreateNode(object content) { return default; }
		internal virtual DependencyObject GetMouseLeftButtonDownSourceObject(System.Windows.Input.MouseButtonEventArgs e) { return default; }
		internal virtual IDataViewHitInfo CalcHitInfoCore(DependencyObject source) { return default; }
		internal virtual DevExpress.Garsator.Grid.TreeList.TreeListViewHitInfo CalcTreeListHitInfo(DependencyObject source) { return default; }
		internal virtual ITableViewHitInfo CalcTableViewHitInfo(DependencyObject source) { return default; }
		internal virtual int CoerceFocusedRowHandle(int newValue) { return default; }
		internal virtual bool CanShowEditor(int rowHandle, ColumnBase column) { return default; }
		internal bool CanDeleteFocusedRow() { return default; }
		internal TreeListNode AddNewNode() { return default; }
		internal void MouseScrollHorizontalByWheelGestureInternal(int lineCount) { }
		internal void TouchHorizontalOffsetInternal(double delta) { }
		internal void ProcessManipulationScalingInternal(Vector scale) { }
		public object NodesSource { get; }
		internal TreeDerivationMode GetTreeDerivationMode() { return default; }
		internal TreeDerivationMode GetActualTreeDerivationMode() { return default; }
		internal TreeDerivationMode TreeDerivationModeInternal { get; }
		internal virtual DevExpress.Garsator.Core.DragDrop.Native.IDataControlModifier CreateDataModifier(DevExpress.Garsator.Core.DragDrop.Native.DragDropTreeDerivationMode mode) { return default; }
        public event System.EventHandler ShownEditor;
        /// <summary>
        /// Does nothing here, while the library's view expands every node.
        /// </summary>
        public void ExpandAllNodes() { }
        public void ShowEditor() { }
    }
}
