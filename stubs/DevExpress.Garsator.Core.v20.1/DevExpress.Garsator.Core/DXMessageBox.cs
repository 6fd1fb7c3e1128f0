// Stand-in for the control suite's styled message box (absent framework).
using System.Windows;
namespace DevExpress.Garsator.Core {
    public static class DXMessageBox {
        public static MessageBoxResult Show(string messageBoxText) {
            return default;
        }
        public static MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button, MessageBoxImage icon) {
            return default;
        }
    }
}
