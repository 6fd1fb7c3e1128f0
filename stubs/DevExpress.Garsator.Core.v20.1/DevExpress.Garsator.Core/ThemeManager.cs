// Stand-in for the control suite's theme manager (absent framework).
namespace DevExpress.Garsator.Core {
    public static class ThemeManager {
        public static readonly System.Windows.DependencyProperty ThemeNameProperty = System.Windows.DependencyProperty.RegisterAttached("ThemeName", typeof(string), typeof(ThemeManager));
    }
}
