// Stand-in for the control suite's visual tree helpers (absent framework).
using System.Windows;
namespace DevExpress.Garsator.Core {
    public static class TreeHelperExtensions {
        public static DependencyObject GetRootParent(this DependencyObject obj) { return default; }
    }
}
