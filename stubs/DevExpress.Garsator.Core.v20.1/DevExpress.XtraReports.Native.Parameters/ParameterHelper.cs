// Stand-in for the report's parameter lookup helper (absent framework).
using System.Collections.Generic;
using DevExpress.XtraReports.Parameters;
namespace DevExpress.XtraReports.Native.Parameters {
    public static class ParameterHelper {
        public static Parameter GetByName(IEnumerable<Parameter> parameters, string name) { return default; }
    }
}
