// Stand-in for the control suite's dependency property registration helper (absent framework).
namespace DevExpress.Garsator.Utils {
    public static class DependencyPropertyManager {
        public static System.Windows.DependencyProperty Register(string name, System.Type propertyType, System.Type ownerType, System.Windows.PropertyMetadata typeMetadata) { return default; }
        public static System.Windows.DependencyProperty Register(string name, System.Type propertyType, System.Type ownerType) { return default; }
    }
}
