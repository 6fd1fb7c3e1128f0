// Stand-in for the control suite's JSON header parameter (absent framework).
namespace DevExpress.DataAccess.Json {
    public class HeaderParameter : DataSourceParameterBase {
        public static HeaderParameter FromIParameter(DevExpress.Data.IParameter parameter) { return default; }
    }
}
