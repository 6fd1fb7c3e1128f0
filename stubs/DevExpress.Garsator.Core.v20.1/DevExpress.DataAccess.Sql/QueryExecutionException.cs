// Stand-in for the control suite's query execution exception (absent framework).
namespace DevExpress.DataAccess.Sql {
    public class QueryExecutionException : System.Exception {
    }
}
