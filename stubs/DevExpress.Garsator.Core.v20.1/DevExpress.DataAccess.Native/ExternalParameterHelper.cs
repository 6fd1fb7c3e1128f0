// Stand-in for the control suite's external parameter helper (absent framework).
using System;
namespace DevExpress.DataAccess.Native {
    public static class ExternalParameterHelper {
        public static string GenerateParameterName(Func<string, bool> nameExists, string prefix) { return default; }
    }
}
