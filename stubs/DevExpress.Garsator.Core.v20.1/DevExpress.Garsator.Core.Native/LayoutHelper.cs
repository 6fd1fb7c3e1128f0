// Stand-in for the control suite's visual tree layout helpers (absent framework).
using System.Windows;
namespace DevExpress.Garsator.Core.Native {
	public static class LayoutHelper {
		public static FrameworkElement GetTopLevelVisual(FrameworkElement element) { return default; }
		public static bool IsPointInsideElementBounds(Point point, FrameworkElement element, Thickness margin) { return default; }
	}
}
