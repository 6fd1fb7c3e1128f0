// Stand-in for the report designer's control invalidator (absent framework).
using DevExpress.XtraReports.UI;
namespace DevExpress.XtraReports.Design {
    public class XRControlInvalidator {
        public static void GetInvalidator(XRControl control, out XRControlInvalidator invalidator) { invalidator = default; }
        public void InvalidateDataBindings() { }
    }
}
