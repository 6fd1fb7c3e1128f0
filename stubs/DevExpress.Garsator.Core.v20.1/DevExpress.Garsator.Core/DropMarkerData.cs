// Stand-in for the control suite's drop marker description (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
namespace DevExpress.Garsator.Core {
	public class DropMarkerData {
		public DropPosition Position { get; set; }
		public Orientation Orientation { get; set; }
		public Thickness Padding { get; set; }
	}
}
