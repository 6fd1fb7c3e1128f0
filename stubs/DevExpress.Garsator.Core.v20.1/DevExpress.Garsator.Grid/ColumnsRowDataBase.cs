// Stand-in for the control suite's row data with columns (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
namespace DevExpress.Garsator.Grid {
	public abstract class ColumnsRowDataBase : DependencyObject {
		internal DevExpress.Garsator.Grid.Native.DataTreeBuilder treeBuilder;
		public DataViewBase View { get; }
		public GridColumnData GetCellDataByColumn(ColumnBase column) { return default; }
	}
}
