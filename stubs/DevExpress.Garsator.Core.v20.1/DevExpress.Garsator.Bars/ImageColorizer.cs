// Stand-in for the control suite's image colorizer (absent framework).
using System.Windows;
using System.Windows.Media;

namespace DevExpress.Garsator.Bars {
	public static class ImageColorizer {
		public static void SetIsEnabled(DependencyObject element, bool value) { }
		public static void SetColor(DependencyObject element, Color value) { }
	}
}
