// Stand-in for the control suite's theme change event handler (absent framework).
namespace DevExpress.Garsator.Core {
    public delegate void ThemeChangedRoutedEventHandler(object sender, ThemeChangedRoutedEventArgs e);
}
