// Stand-in for the control suite's visual and logical tree helpers (absent framework).
using System;
using System.Windows;
namespace DevExpress.Garsator.Core.Native {
    public static class LayoutHelper {
        public static bool IsChildElement(DependencyObject root, DependencyObject element) { return default; }
        public static UIElement GetRoot(DependencyObject element) { return default; }
        public static T FindAmongParents<T>(DependencyObject element, DependencyObject stopSearchNode) where T : DependencyObject { return default; }
        public static T FindParentObject<T>(this object child) where T : class { return default; }
        public static DependencyObject GetParent(DependencyObject element, bool useLogicalTree) { return default; }
        public static FrameworkElement FindElementByName(FrameworkElement root, string name) { return default; }
        public static T FindLayoutOrVisualParentObject<T>(DependencyObject child, bool useLogicalTree) where T : class { return default; }
        public static T FindElementByType<T>(this DependencyObject element) where T : DependencyObject { return default; }
        public static bool IsInVisualTree(this DependencyObject element) { return default; }
		public static FrameworkElement GetTopLevelVisual(FrameworkElement element) { return default; }
		public static bool IsPointInsideElementBounds(Point point, FrameworkElement element, Thickness margin) { return default; }
        public static FrameworkElement FindElement(FrameworkElement treeRoot, Func<FrameworkElement, bool> predicate) { return default; }
        public static System.Windows.FrameworkElement FindElementByType(System.Windows.FrameworkElement treeRoot, System.Type type) { return default; }
        public static System.Windows.FrameworkElement GetRootParent(this System.Windows.FrameworkElement element) { return default; }
        public static System.Windows.Point GetPosition(this System.Windows.FrameworkElement element) { return default; }
    }
}
