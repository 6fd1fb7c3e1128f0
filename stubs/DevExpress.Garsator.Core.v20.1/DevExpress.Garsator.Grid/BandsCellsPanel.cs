// Stand-in for the control suite's banded cells panel (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
namespace DevExpress.Garsator.Grid {
	public class BandsCellsPanel : Panel {
		protected DataViewBase View { get; }
		protected RowData RowData { get; }
		protected virtual Tuple<double, double> GetMergeCellOffsetAndHeight(LightweightCellEditor cell, Size finalSize) { return default; }
	}
}
