// Stand-in for the control suite's tab control selection change arguments (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
namespace DevExpress.Garsator.Core {
	public class TabControlSelectionChangedEventArgs : EventArgs {
		public object OldSelectedItem { get; }
		public int NewSelectedIndex { get; }
	}
}
