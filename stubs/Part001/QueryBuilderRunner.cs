// Stand-in for the part's own federated query builder runner (src/Native/DataFederation/QueryBuilderRunner.cs), built only while that file is not joined.
using DevExpress.DataAccess.UI.Wizard;
using DevExpress.DataAccess.Wizard.Services;

namespace DevExpress.Garsator.DataAccess.Native.DataFederation {
    public class QueryBuilderRunner : FederatedQueryBuilderRunnerBase {
        public QueryBuilderRunner(IQueryBuilderDialogAccessor queryBuilderAccessor, IMessageBoxAccessor messageBoxAccessor, IFederatedDataSourceProvider dataSourcesProvider)
            : base(dataSourcesProvider) {
        }
    }
}
