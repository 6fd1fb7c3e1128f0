// Stand-in for the control suite's query parameter collection (absent framework).
namespace DevExpress.DataAccess.Json {
    public class QueryParameterCollection : System.Collections.Generic.List<QueryParameter> {
    }
}
