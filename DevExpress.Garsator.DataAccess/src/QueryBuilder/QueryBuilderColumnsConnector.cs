/*
 * Connector between two selection ids; from and to go straight to its base class.
 */
using DevExpress.Garsator.DataAccess.Native.QueryBuilder;
namespace DevExpress.Garsator.DataAccess.QueryBuilder
{
    public class QueryBuilderColumnsConnector : QueryBuilderColumnsConnectorBase
    {
        public QueryBuilderColumnsConnector(int from, int to)
            : base(from, to)
        {
        }
    }
}
