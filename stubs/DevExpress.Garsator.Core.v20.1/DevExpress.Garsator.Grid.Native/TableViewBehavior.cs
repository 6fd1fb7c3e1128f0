// Stand-in for the control suite's table view behavior (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
namespace DevExpress.Garsator.Grid.Native {
	public class TableViewBehavior : DataViewBehavior {
		public IList<ColumnBase> FixedLeftVisibleColumns { get; }
		public GridViewInfo ViewInfo { get; }
	}
}
