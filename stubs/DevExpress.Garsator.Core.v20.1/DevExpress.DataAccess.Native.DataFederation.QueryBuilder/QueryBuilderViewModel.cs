// Stand-in for the control suite's federated query builder view model (absent framework).
namespace DevExpress.DataAccess.Native.DataFederation.QueryBuilder {
    public class QueryBuilderViewModel : IQueryBuilderUIViewModel {
        public System.Collections.Generic.IEnumerable<DevExpress.DataAccess.Native.Sql.QueryBuilder.AvailableItemData> Available { get; set; }
        public IQueryNodeViewModel QueryNodeViewModel { get; set; }
        public void SwitchQueryType(QueryNodeType arg0) { }
    }
}
