// Stand-in for the control suite's query parameter (absent framework).
namespace DevExpress.DataAccess.Sql {
    public class QueryParameter : DevExpress.Data.IParameter {
        public QueryParameter() { }
        public QueryParameter(object arg0, object arg1, object arg2) { }
        public string Name { get; set; }
        public System.Type Type { get; set; }
        public object Value { get; set; }
    }
}
