// Stand-in for the control suite's visual tree helpers (absent framework).
namespace DevExpress.Garsator.Core.Native {
    public static class VisualTreeExtensions {
        /// <summary>
        /// Returns null here rather than a sequence, so enumerating the result throws.
        /// </summary>
        public static System.Collections.Generic.IEnumerable<System.Windows.DependencyObject> VisualParents(this System.Windows.DependencyObject element, bool includeSelf) { return default; }
        public static T FindElementByTypeInParents<T>(this System.Windows.DependencyObject element, System.Windows.DependencyObject stopElement) where T : System.Windows.DependencyObject { return default; }
    }
}
