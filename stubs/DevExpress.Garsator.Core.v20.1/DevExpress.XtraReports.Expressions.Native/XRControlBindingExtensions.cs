// Stand-in for the report layer's default bindable property lookup (absent framework).
using DevExpress.XtraReports.UI;
namespace DevExpress.XtraReports.Expressions.Native {
    public static class XRControlBindingExtensions {
        public static string GetDefaultBindablePropertyName(this XRControl control) { return default; }
    }
}
