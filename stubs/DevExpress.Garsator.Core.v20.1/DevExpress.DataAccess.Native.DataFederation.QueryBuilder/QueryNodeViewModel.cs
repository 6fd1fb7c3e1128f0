// Stand-in for the control suite's query node view model (absent framework).
namespace DevExpress.DataAccess.Native.DataFederation.QueryBuilder {
    public class QueryNodeViewModel : IQueryNodeViewModel {
        public QueryNodeType QueryNodeType { get; set; }
        public void AddTable(object arg0, object arg1) { }
        public void RemoveTable(object arg0, object arg1) { }
    }
}
