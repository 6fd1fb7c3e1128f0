// Stand-in for the control suite's licence provider; it refuses every request (absent framework).
using System;
using System.ComponentModel;
namespace DevExpress.Garsator.Utils.About {
    public class DX_WPF_LicenseProvider : LicenseProvider {
        public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions) { return null; }
    }
}
