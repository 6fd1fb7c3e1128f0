// Stand-in for the control suite's collapsed rows keeper (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
namespace DevExpress.Data.Helpers {
	public class CollapsedRowsKeeper {
		public CollapsedRowsKeeper(DataController controller, bool allowKeepSelection) { }
		protected virtual DevExpress.Data.Selection.SelectedRowsCollection RowStateCollection { get { return default; } }
		protected RowStateController RowStateController { get; }
		protected virtual void SaveRowCore(int controllerRow, object selectedObject) { }
		protected virtual void RestoreCore(object row, int level, object value) { }
		public virtual void RestoreCore(bool clear) { }
		protected int GetRowHandleByObject(object row) { return default; }
	}
}
