// Stand-in for the control suite's grid view base (absent framework).
using System.Windows.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using DevExpress.Garsator.Grid.Native;
namespace DevExpress.Garsator.Grid {
    public class DataViewBase : Control, INotifyPropertyChanged {
        public static int? GetRowHandle(DependencyObject element) { return default; }
        protected virtual DataViewBehavior CreateViewBehavior() {
            return default;
        }
		public static readonly DependencyProperty ShowEmptyTextProperty = DependencyProperty.Register("ShowEmptyText", typeof(bool), typeof(DataViewBase), new PropertyMetadata(false));
		public static readonly DependencyProperty SearchStringProperty = DependencyProperty.Register("SearchString", typeof(string), typeof(DataViewBase), new PropertyMetadata(null));
		public bool ShowEmptyText { get { return (bool)GetValue(ShowEmptyTextProperty); } set { SetValue(ShowEmptyTextProperty, value); } }
		public string SearchString { get { return (string)GetValue(SearchStringProperty); } set { SetValue(SearchStringProperty, value); } }
		public DataControlBase DataControl { get; }
		public DevExpress.Garsator.Grid.Native.DataProviderBase DataProviderBase { get; }
		public DevExpress.Garsator.Grid.Native.DataViewBehavior ViewBehavior { get; }
		public IList<ColumnBase> VisibleColumnsCore { get; }
		/// <summary>
		/// Always 0 here; the real view reports the handle of the focused row.
		/// </summary>
		public int FocusedRowHandle { get; }
		public bool ExtendRowMarginControlHeight { get; }
		public GridViewNavigationStyle NavigationStyle { get; set; }
		public double PrintRowIndentWidth { get; }
		public static void SetRowHandle(DependencyObject element, DevExpress.Garsator.Data.RowHandle value) { }
		/// <summary>
		/// These four do nothing here; the real view moves the focused row or page.
		/// </summary>
		public void MovePrevRow() { }
		public void MoveNextRow() { }
		public void MovePrevPage() { }
		public void MoveNextPage() { }
		public int GetRowHandleByMouseEventArgs(MouseEventArgs e) { return default; }
		public string GetLocalizedString(GridControlStringId id) { return default; }
		protected internal virtual bool IsTreeColumn(ColumnBase column) { return default; }
		public Tuple<double, double> GetOffsetAndHeightMergeCell(LightweightCellEditor cell, RowData rowData, double height) { return default; }
		internal virtual FrameworkElement CreateRowElement(RowData rowData) { return default; }
		protected internal virtual DevExpress.Garsator.Core.IDragElement CreateDragElement(BaseGridHeader columnHeader, Point offset) { return default; }
		public event EventHandler<FocusedRowHandleChangedEventArgs> FocusedRowHandleChanged;
		public event PropertyChangedEventHandler PropertyChanged;
        public static readonly DependencyPropertyKey IsAdditionalElementScrollBarVisiblePropertyKey = DependencyProperty.RegisterReadOnly("IsAdditionalElementScrollBarVisible", typeof(bool), typeof(DataViewBase), new PropertyMetadata(false));
        internal IList<ColumnBase> ColumnsCore { get; }
        public DataPresenter DataPresenter { get; }
        public EditFormShowMode EditFormShowMode { get; set; }
        internal bool ActualShowIndicator { get; }
        public double IndicatorWidth { get; set; }
        internal double VerticalScrollBarWidth { get; }
        internal double RightDataAreaIndent { get; }
        internal void AddChild(object child) { }
        internal void RemoveChild(object child) { }
        /// <summary>
        /// Always false here and commits nothing; the real view posts the edited value.
        /// </summary>
        public bool CommitEditing() { return default; }
        protected void RaisePropertyChanged(string propertyName) { }
        internal void UpdateRowData(Action<RowData> updateMethod, bool updateInvisibleRows, bool updateFocusedRow) { }
        internal void EnqueueImmediateAction(Action action) { }
        public HeadersData HeadersData { get; }
        /// <summary>
        /// Empty here; the real view scrolls the row with that handle into sight.
        /// </summary>
        public void ScrollIntoView(int rowHandle) {
        }
    }
}
