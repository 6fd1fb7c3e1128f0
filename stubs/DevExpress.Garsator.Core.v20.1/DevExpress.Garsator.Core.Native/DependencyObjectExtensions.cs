// Stand-in for the control suite's dependency object helpers (absent framework).
using System.Windows;
namespace DevExpress.Garsator.Core.Native {
	public static class DependencyObjectExtensions {
		public static bool IsPropertySet(this DependencyObject d, DependencyProperty property) { return default; }
	}
}
