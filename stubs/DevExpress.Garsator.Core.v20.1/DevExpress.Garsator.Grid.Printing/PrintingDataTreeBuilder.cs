// Stand-in for the control suite's printing data tree builder (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
namespace DevExpress.Garsator.Grid.Printing {
	public class PrintingDataTreeBuilder : DevExpress.Garsator.Grid.Native.DataTreeBuilder {
		public int GetActualRowLevel(ColumnsRowDataBase rowData) { return default; }
	}
}
