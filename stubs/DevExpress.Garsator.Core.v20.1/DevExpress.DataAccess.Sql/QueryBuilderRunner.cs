// Stand-in for the control suite's query builder runner (absent framework).
namespace DevExpress.DataAccess.Sql {
    public class QueryBuilderRunner {
        public QueryBuilderRunner() { }
        public QueryBuilderRunner(object arg0, object arg1, object arg2, object arg3, object arg4, object arg5, object arg6, object arg7, object arg8) { }
    }
}
