// Stand-in for the control suite's query node view model contract (absent framework).
namespace DevExpress.DataAccess.Native.DataFederation.QueryBuilder {
    public interface IQueryNodeViewModel {
        QueryNodeType QueryNodeType { get; }
    }
}
