// Stand-in for the report's parameter lookup helper (absent framework).
using System.Collections.Generic;
namespace DevExpress.XtraReports.Parameters {
    public static class ParameterHelper {
        public static Parameter GetByName(IEnumerable<Parameter> parameters, string name) { return default; }
        public static object GetDefaultValue(System.Type type) { return default; }
    }
}
