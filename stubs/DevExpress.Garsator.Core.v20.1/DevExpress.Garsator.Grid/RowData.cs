// Stand-in for the control suite's row data (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
namespace DevExpress.Garsator.Grid {
	public class RowData : ColumnsRowDataBase {
		public DevExpress.Garsator.Grid.Native.DataTreeBuilder VisualDataTreeBuilder { get; }
		public bool IsLastFixedRow { get; }
		public DevExpress.Garsator.Data.RowHandle RowHandle { get; }
		public object Row { get; }
		public int DetailLevel { get; }
		public int Level { get; }
		protected virtual FrameworkElement CreateRowElement() { return default; }
		protected void AssignFrom(int rowHandle) { }
	}
}
