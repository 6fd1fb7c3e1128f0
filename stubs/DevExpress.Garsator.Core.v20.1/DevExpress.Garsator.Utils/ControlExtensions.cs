// Stand-in for the control suite's control extension helpers (absent framework).
using System;
using System.Windows;
namespace DevExpress.Garsator.Utils {
	public static class ControlExtensions {
		public static void SetDefaultStyleKey(this FrameworkElement element, Type key) { }
	}
}
