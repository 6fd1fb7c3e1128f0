// Stand-in for the control suite's printed group row cell info (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
namespace DevExpress.Garsator.Grid.Printing {
	public class PrintGroupRowCellInfo {
		public bool HasLeftBorder { get; }
		public bool HasRightBorder { get; }
		public bool IsLeftGroupSummaryValueEmpty { get; }
		public bool IsRightGroupSummaryValueEmpty { get; }
		public PrintGroupCellPosition Position { get; }
	}
}
