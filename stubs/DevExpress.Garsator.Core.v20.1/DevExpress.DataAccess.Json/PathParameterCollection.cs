// Stand-in for the control suite's path parameter collection (absent framework).
namespace DevExpress.DataAccess.Json {
    public class PathParameterCollection : System.Collections.Generic.List<PathParameter> {
    }
}
