// Stand-in for the control suite's row cells panel (absent framework).
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
namespace DevExpress.Garsator.Grid {
	public class CellsControl : Panel {
		public CellsControl(RowControl rowControl, Func<RowData, IList<GridColumnData>> getCellDataFunc, Func<BandsLayoutBase, IList<BandBase>> getBandsFunc) { }
		protected virtual bool ActualAllowCellMerge { get { return default; } }
		protected virtual FrameworkElement CreateChildCore(GridCellData cellData) { return default; }
	}
}
