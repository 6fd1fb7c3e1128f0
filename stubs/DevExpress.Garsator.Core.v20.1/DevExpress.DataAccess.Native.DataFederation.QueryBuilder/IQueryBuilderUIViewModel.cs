// Stand-in for the control suite's query builder UI view model contract (absent framework).
namespace DevExpress.DataAccess.Native.DataFederation.QueryBuilder {
    public interface IQueryBuilderUIViewModel {
        object Available { get; }
        object QueryNodeViewModel { get; }
        void SwitchQueryType(object arg0);
    }
}
