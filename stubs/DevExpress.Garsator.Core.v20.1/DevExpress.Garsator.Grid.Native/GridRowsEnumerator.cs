// Stand-in for the control suite's visible rows enumerator (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
namespace DevExpress.Garsator.Grid.Native {
	public class GridRowsEnumerator {
		public bool MoveNext() { return default; }
		public FrameworkElement CurrentRow { get; }
	}
}
