// Stand-in for the control suite's column chooser drag-drop helper (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
namespace DevExpress.Garsator.Grid.Native {
	public class ExtendedColumnChooserDragDropElementHelper : DevExpress.Garsator.Core.Native.DragDropElementHelper {
		public ExtendedColumnChooserDragDropElementHelper(BaseGridHeader header, bool isRelativeToView) { }
	}
}
