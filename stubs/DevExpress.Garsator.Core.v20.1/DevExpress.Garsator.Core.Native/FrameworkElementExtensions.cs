// Stand-in for the control suite's framework element layout helpers (absent framework).
using System.Windows;
namespace DevExpress.Garsator.Core.Native {
    public static class FrameworkElementExtensions {
        public static DependencyObject GetParent(this FrameworkElement element) {
            return default;
        }
        public static Point MapPoint(this FrameworkElement element, Point point, FrameworkElement relativeTo) {
            return default;
        }
    }
}
