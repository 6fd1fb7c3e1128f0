// Stand-in for the control suite's row control (absent framework).
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
namespace DevExpress.Garsator.Grid {
	public class RowControl : Control {
		protected RowData rowData;
		protected FrameworkElement bottomLine;
		/// <summary>
		/// Ignores rowData, so the rowData field stays null; the real control keeps it.
		/// </summary>
		public RowControl(RowData rowData) { }
		protected virtual void UpdateRowHandle(DevExpress.Garsator.Data.RowHandle rowHandle) { }
		protected virtual CellsControl CreateCellsControl(Func<RowData, IList<GridColumnData>> getCellDataFunc, Func<BandsLayoutBase, IList<BandBase>> getBandsFunc) { return default; }
		internal virtual RowMarginControl CreateRowMarginControl(RowData rowData) { return default; }
	}
}
