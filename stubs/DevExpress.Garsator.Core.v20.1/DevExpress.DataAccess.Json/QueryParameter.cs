// Stand-in for the control suite's JSON query parameter (absent framework).
namespace DevExpress.DataAccess.Json {
    public class QueryParameter : DataSourceParameterBase {
        public static QueryParameter FromIParameter(DevExpress.Data.IParameter parameter) { return default; }
    }
}
