// Stand-in for the control suite's column chooser header clone helper (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
namespace DevExpress.Garsator.Grid.Native {
	public static class ExtendedColumnChooserHeaderElementCloneHelper {
		public static void UpdateClone(IExtendedColumnChooserColumnHeader header) { }
	}
}
