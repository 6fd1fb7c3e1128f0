// Stand-in for the control suite's editor margin helper (absent framework).
using System.Windows;
namespace DevExpress.Garsator.Editors.Helpers {
	public static class EditorMarginHelper {
		public static readonly DependencyProperty MarginProperty = DependencyProperty.RegisterAttached("Margin", typeof(string), typeof(EditorMarginHelper), new PropertyMetadata(null));
		public static void SetMargin(DependencyObject element, string value) { }
	}
}
