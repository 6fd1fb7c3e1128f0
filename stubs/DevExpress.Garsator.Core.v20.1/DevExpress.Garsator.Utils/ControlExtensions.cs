// Stand-in for the control suite's control extension helpers (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
namespace DevExpress.Garsator.Utils {
	public static class ControlExtensions {
		public static void SetDefaultStyleKey(this FrameworkElement element, Type key) { }
	}
}
