// Stand-in for the control suite's query builder view model (absent framework).
namespace DevExpress.DataAccess.Native.Sql.QueryBuilder {
    public class QueryBuilderViewModel {
    }
}
