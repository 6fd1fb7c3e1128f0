// Stand-in for the control suite's query builder UI view model contract (absent framework).
namespace DevExpress.DataAccess.Native.DataFederation.QueryBuilder {
    public interface IQueryBuilderUIViewModel {
    }
}
