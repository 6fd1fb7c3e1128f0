// Stand-in for the control suite's dependency object helpers (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
namespace DevExpress.Garsator.Core.Native {
	public static class DependencyObjectExtensions {
		public static bool IsPropertySet(this DependencyObject d, DependencyProperty property) { return default; }
	}
}
