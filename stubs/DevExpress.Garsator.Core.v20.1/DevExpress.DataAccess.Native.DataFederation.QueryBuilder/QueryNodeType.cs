// Stand-in for the control suite's query node type (absent framework).
namespace DevExpress.DataAccess.Native.DataFederation.QueryBuilder {
    public class QueryNodeType {
    }
}
