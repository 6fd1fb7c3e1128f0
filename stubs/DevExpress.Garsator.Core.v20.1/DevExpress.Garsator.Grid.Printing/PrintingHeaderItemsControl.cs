// Stand-in for the control suite's printing header items control (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
namespace DevExpress.Garsator.Grid.Printing {
	public class PrintingHeaderItemsControl : ItemsControl {
		public Panel Panel { get; }
	}
}
