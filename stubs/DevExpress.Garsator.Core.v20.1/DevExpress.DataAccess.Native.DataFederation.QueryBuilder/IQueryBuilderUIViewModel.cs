// Stand-in for the control suite's query builder UI view model contract (absent framework).
namespace DevExpress.DataAccess.Native.DataFederation.QueryBuilder {
    public interface IQueryBuilderUIViewModel {
        System.Collections.Generic.IEnumerable<DevExpress.DataAccess.Native.Sql.QueryBuilder.AvailableItemData> Available { get; }
        IQueryNodeViewModel QueryNodeViewModel { get; }
        void SwitchQueryType(QueryNodeType arg0);
    }
}
