// Stand-in for the control suite's table-like view contract (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
namespace DevExpress.Garsator.Grid {
	public interface ITableView {
		DevExpress.Garsator.Grid.Native.TableViewBehavior TableViewBehavior { get; }
		IList<ColumnBase> ViewportVisibleColumns { get; }
		RowData NewItemRowData { get; }
	}
}
