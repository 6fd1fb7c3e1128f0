// Stand-in for the control suite's theme manager (absent framework).
using System.Windows;
namespace DevExpress.Garsator.Core {
    public static class ThemeManager {
        public static readonly DependencyProperty IsTouchEnabledProperty = DependencyProperty.RegisterAttached("IsTouchEnabled", typeof(bool), typeof(ThemeManager), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.Inherits));
        static void SetIsTouchEnabled(DependencyObject d, bool value) { d.SetValue(IsTouchEnabledProperty, value); }
        /// <summary>
        /// These ignore handlers, and the name and walker accessors return null and store nothing,
        /// where the library keeps them.
        /// </summary>
        public static void AddThemeChangingHandler(DependencyObject d, ThemeChangedRoutedEventHandler handler) { }
        public static void AddThemeChangedHandler(DependencyObject d, ThemeChangedRoutedEventHandler handler) { }
        public static void RemoveThemeChangedHandler(DependencyObject d, ThemeChangedRoutedEventHandler handler) { }
        public static string GetThemeName(DependencyObject obj) {
            return default;
        }
        public static readonly DependencyProperty ThemeNameProperty = DependencyProperty.RegisterAttached("ThemeName", typeof(string), typeof(ThemeManager));
        public static ThemeTreeWalker GetTreeWalker(DependencyObject obj) {
            return default;
        }
        public static void SetThemeName(DependencyObject obj, string value) {
        }
        public static object TreeWalkerProperty { get; set; }
    }
}
