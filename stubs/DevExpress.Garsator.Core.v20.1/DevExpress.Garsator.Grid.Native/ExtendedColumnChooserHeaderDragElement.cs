// Stand-in for the control suite's column chooser header drag element (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
namespace DevExpress.Garsator.Grid.Native {
	public class ExtendedColumnChooserHeaderDragElement : DevExpress.Garsator.Core.IDragElement {
		public ExtendedColumnChooserHeaderDragElement(BaseGridHeader header, Point offset) { }
	}
}
