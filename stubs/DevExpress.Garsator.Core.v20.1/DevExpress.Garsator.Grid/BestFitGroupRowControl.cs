// Stand-in for the control suite's best-fit group row control (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
namespace DevExpress.Garsator.Grid {
	public class BestFitGroupRowControl : ContentControl {
		public BestFitGroupRowControl(GroupRowData rowData, GridGroupSummaryColumnData summaryData, bool isFirstColumn, ColumnBase column) { }
		public void UpdateGroupValuePresenterContent() { }
		public double NullDataDelta() { return default; }
	}
}
