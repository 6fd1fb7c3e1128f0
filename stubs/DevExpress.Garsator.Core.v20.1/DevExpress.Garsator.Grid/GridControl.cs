// Stand-in for the control suite's grid control (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
namespace DevExpress.Garsator.Grid {
	public partial class GridControl : DataControlBase {
		public GridViewBase View { get; set; }
		public DevExpress.Data.Summary.ISummaryItemOwner GroupSummary { get; }
		public int GetRowHandleByListIndex(int listIndex) { return default; }
		public int GetListIndexByRowHandle(int rowHandle) { return default; }
	}
}
