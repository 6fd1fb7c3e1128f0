// Stand-in for the control suite's table view of a grid (absent framework); FocusedRowHandle is the grid's selected row.
using System.Collections.Generic;
namespace DevExpress.Garsator.Grid
{
    public partial class TableView : GridViewBase, ITableView {
        internal GridControl Grid { get; set; }

        public bool AllowEditing { get; set; } = true;
        public bool ShowGroupPanel { get; set; }
        public bool AutoWidth { get; set; }

        public int FocusedRowHandle
        {
            get { return Grid == null ? -1 : Grid.SelectedIndex; }
        }
		public DevExpress.Garsator.Grid.Native.GridViewInfo ViewInfo { get; }
		public bool HasFixedRows { get; }
		public double FixedLineHeight { get; }
		public NewItemRowPosition NewItemRowPosition { get; }
		public DevExpress.Garsator.Grid.Native.TableViewBehavior TableViewBehavior { get; }
		public IList<ColumnBase> ViewportVisibleColumns { get; }
		public RowData NewItemRowData { get; }
        public event System.EventHandler<CellValueChangedEventArgs> CellValueChanged;
        public event System.EventHandler<CellValueChangedEventArgs> CellValueChanging;
        public event System.EventHandler<EditorEventArgs> ShownEditor;
        /// <summary>
        /// Both do nothing here; the real view writes the active editor's value to the data source.
        /// </summary>
        public void CommitEditing() { }
        public void PostEditor() { }
		public TableViewHitInfo CalcHitInfo(System.Windows.Point hitPoint) { return default; }
		public System.Windows.FrameworkElement GetRowElementByRowHandle(int rowHandle) { return default; }
		public DevExpress.Garsator.Editors.BaseEdit ActiveEditor { get; }
    }
}
