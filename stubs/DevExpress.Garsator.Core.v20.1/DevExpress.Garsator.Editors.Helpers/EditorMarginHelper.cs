// Stand-in for the control suite's editor margin helper (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
namespace DevExpress.Garsator.Editors.Helpers {
	public static class EditorMarginHelper {
		public static readonly DependencyProperty MarginProperty = DependencyProperty.RegisterAttached("Margin", typeof(string), typeof(EditorMarginHelper), new PropertyMetadata(null));
		public static void SetMargin(DependencyObject element, string value) { }
	}
}
