// Stand-in for the control suite's themed message box (absent framework).
namespace DevExpress.Garsator.Core {
    public static class DXMessageBox {
        public static System.Windows.MessageBoxResult Show(string messageBoxText, string caption, System.Windows.MessageBoxButton button, System.Windows.MessageBoxImage icon) { return default; }
        public static System.Windows.MessageBoxResult Show(string messageBoxText, string caption, System.Windows.MessageBoxButton button, DevExpress.Portable.PortableMessageBoxIcon icon) { return default; }
    }
}
