// Stand-in for the control suite's layout tree helper (absent framework).
namespace DevExpress.Garsator.Core.Native {
    public static class LayoutHelper {
        public static System.Windows.FrameworkElement FindElement(System.Windows.FrameworkElement treeRoot, System.Predicate<System.Windows.FrameworkElement> predicate) { return default; }
        public static System.Windows.FrameworkElement FindElementByName(System.Windows.FrameworkElement treeRoot, string name) { return default; }
        public static T FindParentObject<T>(System.Windows.DependencyObject child) where T : class { return default; }
        public static System.Windows.FrameworkElement FindElementByType(System.Windows.FrameworkElement treeRoot, System.Type type) { return default; }
        public static System.Windows.FrameworkElement GetRootParent(this System.Windows.FrameworkElement element) { return default; }
        public static System.Windows.Point GetPosition(this System.Windows.FrameworkElement element) { return default; }
    }
}
