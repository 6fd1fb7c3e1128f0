// Stand-in for the control suite's default style key helper (absent framework).
using System;
using System.Windows;
namespace DevExpress.Garsator.Grid.Core {
	public static class DefaultStyleKeyHelper {
		public static void SetDefaultStyleKey(FrameworkElement element, Type key) { }
	}
}
