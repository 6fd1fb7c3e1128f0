// Stand-in for the control suite's data controller (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
namespace DevExpress.Data {
	public class DataController {
		public DevExpress.Data.Selection.SelectionController Selection { get; }
		public object GetRowByListSourceIndex(int listSourceIndex) { return default; }
	}
}
