// Stand-in for the control suite's query parameter (absent framework).
namespace DevExpress.DataAccess.Sql {
    public class QueryParameter {
        public object Name { get; set; }
    }
}
