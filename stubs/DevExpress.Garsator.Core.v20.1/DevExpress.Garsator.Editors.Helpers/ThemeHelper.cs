// Stand-in for the control suite's editor theme helper (absent framework).
using System.Windows;
namespace DevExpress.Garsator.Editors.Helpers {
	public static class ThemeHelper {
		public static string GetEditorThemeName(DependencyObject d) { return default; }
	}
}
