// Stand-in for the control suite's best-fit measuring control (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
namespace DevExpress.Garsator.Grid {
	public class BestFitControlBase : ContentControl {
		public BestFitControlBase(DataViewBase view, ColumnBase column) { }
		public ColumnBase Column { get; }
		protected virtual void SetRowData(DataViewBase view) { }
	}
}
