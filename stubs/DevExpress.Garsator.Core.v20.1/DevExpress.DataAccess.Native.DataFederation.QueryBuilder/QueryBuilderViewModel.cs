// Stand-in for the control suite's federated query builder view model (absent framework).
namespace DevExpress.DataAccess.Native.DataFederation.QueryBuilder {
    public class QueryBuilderViewModel {
    }
}
