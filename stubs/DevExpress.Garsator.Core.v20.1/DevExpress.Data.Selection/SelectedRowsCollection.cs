// Stand-in for the control suite's selected rows collection (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
namespace DevExpress.Data.Selection {
	public class SelectedRowsCollection {
		public SelectedRowsCollection(SelectionController selectionController) { }
		public int Count { get; }
		protected virtual void OnSelectionChanged(SelectionChangedEventArgs e) { }
		public bool GetRowSelected(int controllerRow) { return default; }
		public void SetRowSelected(int controllerRow, bool selected, object selectionObject) { }
	}
}
