// Stand-in for the control suite's JSON path parameter (absent framework).
namespace DevExpress.DataAccess.Json {
    public class PathParameter : DataSourceParameterBase {
        public static PathParameter FromIParameter(DevExpress.Data.IParameter parameter) { return default; }
    }
}
