// Stand-in for the control suite's table view (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
namespace DevExpress.Garsator.Grid {
	public partial class TableView : GridViewBase, ITableView {
		public DevExpress.Garsator.Grid.Native.GridViewInfo ViewInfo { get; }
		public bool HasFixedRows { get; }
		public double FixedLineHeight { get; }
		public NewItemRowPosition NewItemRowPosition { get; set; }
		public DevExpress.Garsator.Grid.Native.TableViewBehavior TableViewBehavior { get; }
		public IList<ColumnBase> ViewportVisibleColumns { get; }
		public RowData NewItemRowData { get; }
	}
}
