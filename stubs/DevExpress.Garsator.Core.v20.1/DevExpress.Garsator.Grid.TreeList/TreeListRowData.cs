// Stand-in for the control suite's tree list row data (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
namespace DevExpress.Garsator.Grid.TreeList {
	public class TreeListRowData : RowData {
		public TreeListNode Node { get; }
	}
}
