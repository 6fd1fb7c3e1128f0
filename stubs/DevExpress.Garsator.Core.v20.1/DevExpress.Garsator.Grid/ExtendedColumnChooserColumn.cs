// Stand-in for the control suite's column chooser row item (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
namespace DevExpress.Garsator.Grid {
	public class ExtendedColumnChooserColumn {
		public object Source { get; }
		public FixedStyle Fixed { get; }
	}
}
