/*
 * Supplies the federated query builder runner with its dialog view. The base runner is built from
 * a data source provider, and this class builds each view from a dialog accessor and a message box
 * accessor that it keeps for every view.
 */
using System.Windows;
using DevExpress.DataAccess.Native.DataFederation.QueryBuilder;
using DevExpress.DataAccess.Sql;
using DevExpress.DataAccess.UI.Wizard;
using DevExpress.DataAccess.UI.Wizard.Services;
using DevExpress.DataAccess.Wizard.Presenters;
using DevExpress.DataAccess.Wizard.Services;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;
using DevExpress.DataAccess.Native.Sql.QueryBuilder;
using DevExpress.DataAccess.Native.DataFederation;
using DevExpress.DataAccess.UI.Localization;

namespace DevExpress.Garsator.DataAccess.Native.DataFederation {
    public class QueryBuilderRunner : FederatedQueryBuilderRunnerBase {
        readonly IQueryBuilderDialogAccessor queryBuilderAccessor;
        readonly IMessageBoxAccessor messageBoxAccessor;

        public QueryBuilderRunner(IQueryBuilderDialogAccessor queryBuilderAccessor, IMessageBoxAccessor messageBoxAccessor, IFederatedDataSourceProvider dataSourcesProvider)
            : base(dataSourcesProvider) {
            this.queryBuilderAccessor = queryBuilderAccessor;
            this.messageBoxAccessor = messageBoxAccessor;
        }
        protected override IQueryBuilderView CreateView(DevExpress.DataAccess.Native.DataFederation.QueryBuilder.IQueryBuilderUIViewModel model) {
            // A new view is created for each model, and each one shares the same two accessors.
            return new QueryBuilderView(queryBuilderAccessor, messageBoxAccessor, model);
        }
    }
}
