// Stand-in for the control suite's default style key helper (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
namespace DevExpress.Garsator.Grid.Core {
	public static class DefaultStyleKeyHelper {
		public static void SetDefaultStyleKey(FrameworkElement element, Type key) { }
	}
}
