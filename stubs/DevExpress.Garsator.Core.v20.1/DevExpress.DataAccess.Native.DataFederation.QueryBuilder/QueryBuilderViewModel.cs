// Stand-in for the control suite's federated query builder view model (absent framework).
namespace DevExpress.DataAccess.Native.DataFederation.QueryBuilder {
    public class QueryBuilderViewModel : IQueryBuilderUIViewModel {
        public object Available { get; set; }
        public object QueryNodeViewModel { get; set; }
        public void SwitchQueryType(object arg0) { }
    }
}
