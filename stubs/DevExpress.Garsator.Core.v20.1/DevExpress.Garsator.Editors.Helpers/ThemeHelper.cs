// Stand-in for the control suite's editor theme helper (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
namespace DevExpress.Garsator.Editors.Helpers {
	public static class ThemeHelper {
		public static string GetEditorThemeName(DependencyObject d) { return default; }
	}
}
