// Stand-in for the control suite's theme change event data (absent framework).
using System.Windows;
namespace DevExpress.Garsator.Core {
    public class ThemeChangedRoutedEventArgs : RoutedEventArgs {
        public string ThemeName { get; }
    }
}
