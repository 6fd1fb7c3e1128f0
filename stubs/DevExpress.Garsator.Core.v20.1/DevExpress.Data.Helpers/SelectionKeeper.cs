// Stand-in for the control suite's selection keeper (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
namespace DevExpress.Data.Helpers {
	public class SelectionKeeper : SelectionKeeperBase {
		public SelectionKeeper(DataController controller) : base(controller) { }
		protected override DevExpress.Data.Selection.SelectedRowsCollection SelectedRows { get { return default; } }
		protected override int SelectionCount { get { return default; } }
	}
}
