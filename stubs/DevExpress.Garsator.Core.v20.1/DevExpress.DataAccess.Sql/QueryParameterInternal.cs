// Stand-in for the control suite's query parameter internal (absent framework).
namespace DevExpress.DataAccess.Sql {
    public class QueryParameterInternal {
        public QueryParameterInternal() { }
        public QueryParameterInternal(object arg0, object arg1, object arg2, object arg3) { }
    }
}
