// Stand-in for the control suite's layout tree helper (absent framework).
using System.Collections.Generic;
using System.Windows;

namespace DevExpress.Mvvm.UI {
	public static class LayoutTreeHelper {
		public static IEnumerable<DependencyObject> GetVisualChildren(DependencyObject element) { return default; }
	}
}
