// Stand-in for the control suite's table view (absent framework).
using System.Collections.Generic;
namespace DevExpress.Garsator.Grid {
	public partial class TableView : GridViewBase, ITableView {
		public DevExpress.Garsator.Grid.Native.GridViewInfo ViewInfo { get; }
		public bool HasFixedRows { get; }
		public double FixedLineHeight { get; }
		public NewItemRowPosition NewItemRowPosition { get; }
		public DevExpress.Garsator.Grid.Native.TableViewBehavior TableViewBehavior { get; }
		public IList<ColumnBase> ViewportVisibleColumns { get; }
		public RowData NewItemRowData { get; }
	}
}
