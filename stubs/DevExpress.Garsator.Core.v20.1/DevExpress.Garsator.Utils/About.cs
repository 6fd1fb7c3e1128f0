// Stand-in for the control suite's product information holder and its licence provider; the provider refuses every request (absent framework).
using System;
using System.ComponentModel;
namespace DevExpress.Garsator.Utils {
    public static class About {
        public class DX_WPF_LicenseProvider : LicenseProvider {
            public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions) { return null; }
        }
    }
}
