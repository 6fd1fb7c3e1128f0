// Stand-in for the control suite's federated query builder runner base (absent framework).
using DevExpress.DataAccess.Native.DataFederation.QueryBuilder;
using DevExpress.DataAccess.Native.Sql.QueryBuilder;
using DevExpress.DataAccess.Wizard.Services;

namespace DevExpress.DataAccess.UI.Wizard {
    public class FederatedQueryBuilderRunnerBase {
        public FederatedQueryBuilderRunnerBase(IFederatedDataSourceProvider dataSourcesProvider) { }
        protected virtual IQueryBuilderView CreateView(IQueryBuilderUIViewModel model) { return default; }
    }
}
