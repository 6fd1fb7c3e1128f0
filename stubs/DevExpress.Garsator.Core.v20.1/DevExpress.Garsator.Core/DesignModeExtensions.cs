// Stand-in for the control suite's design mode extensions (absent framework).
using System.Windows;
namespace DevExpress.Garsator.Core {
    public static class DesignModeExtensions {
        public static bool IsInDesignMode(this DependencyObject obj) { return default; }
    }
}
