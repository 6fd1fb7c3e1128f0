// Stand-in for the control suite's dependency-object helper methods (absent framework).
using System.Windows;
namespace DevExpress.Garsator.Core.Native {
    public static class DependencyObjectExtensions {
        public static bool IsPropertySet(this DependencyObject d, DependencyProperty property) { return default; }
        public static System.Collections.Generic.IEnumerable<DependencyObject> VisualChildren(this DependencyObject d, bool recursive) { return default; }
    }
}
