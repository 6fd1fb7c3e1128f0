// Stand-in for the control suite's query builder UI view model contract (absent framework).
namespace DevExpress.DataAccess.Native.DataFederation.QueryBuilder {
    public interface IQueryBuilderUIViewModel {
        object Available { get; set; }
        object QueryNodeViewModel { get; set; }
        void SwitchQueryType(object arg0);
    }
}
