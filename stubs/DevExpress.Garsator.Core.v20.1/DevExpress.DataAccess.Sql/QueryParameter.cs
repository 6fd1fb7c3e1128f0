// Stand-in for the control suite's query parameter (absent framework).
namespace DevExpress.DataAccess.Sql {
    public class QueryParameter {
        public QueryParameter() { }
        public QueryParameter(object arg0, object arg1, object arg2) { }
        public object Name { get; set; }
    }
}
