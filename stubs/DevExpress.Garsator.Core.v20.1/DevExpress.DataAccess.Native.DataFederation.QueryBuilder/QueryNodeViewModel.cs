// Stand-in for the control suite's query node view model (absent framework).
namespace DevExpress.DataAccess.Native.DataFederation.QueryBuilder {
    public class QueryNodeViewModel {
    }
}
