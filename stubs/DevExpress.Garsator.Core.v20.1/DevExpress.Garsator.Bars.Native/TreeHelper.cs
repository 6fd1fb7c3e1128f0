// Stand-in for the control suite's element tree helper (absent framework).
using System;
using System.Windows;

namespace DevExpress.Garsator.Bars.Native {
	public static class TreeHelper {
		public static T GetParent<T>(DependencyObject element, Func<T, bool> predicate, bool a, bool b) where T : DependencyObject { return default; }
	}
}
