// Stand-in for the control suite's report parameter helpers (absent framework).
using System.Collections.Generic;
using DevExpress.Data;
namespace DevExpress.XtraReports.Parameters {
    public static class ParameterExtensions {
        public static IEnumerable<T> GetAllParameters<T>(this IEnumerable<T> parameters) { return default; }
        public static IEnumerable<IParameter> ActualParameters(this Parameter parameter) { return default; }
    }
}
