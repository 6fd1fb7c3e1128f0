// Stand-in for the control suite's banded cells panel (absent framework).
using System;
using System.Windows;
using System.Windows.Controls;
namespace DevExpress.Garsator.Grid {
	public class BandsCellsPanel : Panel {
		protected DataViewBase View { get; }
		protected RowData RowData { get; }
		protected virtual Tuple<double, double> GetMergeCellOffsetAndHeight(LightweightCellEditor cell, Size finalSize) { return default; }
	}
}
