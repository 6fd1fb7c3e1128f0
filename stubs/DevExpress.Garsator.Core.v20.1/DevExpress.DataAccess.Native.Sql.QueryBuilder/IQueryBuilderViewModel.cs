// Stand-in for the control suite's query builder view model contract (absent framework).
namespace DevExpress.DataAccess.Native.Sql.QueryBuilder {
    public interface IQueryBuilderViewModel {
    }
}
