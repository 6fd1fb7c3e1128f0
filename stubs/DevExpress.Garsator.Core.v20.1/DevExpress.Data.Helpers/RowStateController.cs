// Stand-in for the control suite's row state controller (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
namespace DevExpress.Data.Helpers {
	public class RowStateController : DevExpress.Data.Selection.SelectionController {
		public dynamic DetailInfoCollection { get { return default; } }
		public DevExpress.Data.Selection.SelectedRowsCollection CollapsedRows { get; }
	}
}
