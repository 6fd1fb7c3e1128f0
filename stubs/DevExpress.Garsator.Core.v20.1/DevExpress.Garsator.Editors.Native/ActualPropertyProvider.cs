// Stand-in for the control suite's editor property provider (absent framework).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
namespace DevExpress.Garsator.Editors.Native {
	public class ActualPropertyProvider {
		public static ActualPropertyProvider GetProperties(DependencyObject element) { return default; }
	}
}
