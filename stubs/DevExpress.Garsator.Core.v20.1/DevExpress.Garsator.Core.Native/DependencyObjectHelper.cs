// Stand-in for the control suite's dependency object helpers (absent framework).
namespace DevExpress.Garsator.Core.Native {
    public static class DependencyObjectHelper {
        public static object GetCoerceOldValue(this System.Windows.DependencyObject d, System.Windows.DependencyProperty property) { return default; }
    }
}
