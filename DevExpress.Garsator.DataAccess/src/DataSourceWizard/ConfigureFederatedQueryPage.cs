/*
 * Backs the step that shows the text of a federated query and lets the user open a query builder
 * for it. RunQueryBuilder forwards the request to handlers subscribed through the view interface,
 * and the wizard side sends the text back through SetText. MoveNext and MovePrevious drive the
 * parent WizardNavigationModel directly and close the hosting dialog when the wizard finishes or
 * there is no earlier page.
 */
using DevExpress.DataAccess.UI.Localization;
using DevExpress.DataAccess.UI.Wizard;
using DevExpress.DataAccess.Wizard.Services;
using DevExpress.DataAccess.Wizard.Views;
using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using DevExpress.Mvvm.Native;
using DevExpress.Garsator.DataAccess.Native.DataFederation;
using System;
namespace DevExpress.Garsator.DataAccess.DataSourceWizard {
    [POCOViewModel]
    public class ConfigureFederatedQueryPage : WizardPageBase, IConfigureFederatedQueryPageView {
        private readonly IQueryBuilderDialogAccessor queryBuilderDialogAccessor;
        private readonly IMessageBoxAccessor messageBoxAccessor;
        public virtual string QueryText { get; set; }
        event EventHandler runQueryBuilder;
        public override string Description => DataAccessUILocalizerExtensions.GetString(DataAccessUIStringId.NewMemberInitializationQueryBuilderCaption);
        /// <summary>
        /// Explicit add and remove route the interface event to the private field so that
        /// RunQueryBuilder can raise it.
        /// </summary>
        event EventHandler IConfigureFederatedQueryPageView.RunQueryBuilder {
            add { runQueryBuilder += value; }
            remove { runQueryBuilder -= value; }
        }
        bool canRunQueryBuilder = true;
        public ConfigureFederatedQueryPage(IQueryBuilderDialogAccessor queryBuilderDialogAccessor, IMessageBoxAccessor messageBoxAccessor) {
            this.queryBuilderDialogAccessor = queryBuilderDialogAccessor;
            this.messageBoxAccessor = messageBoxAccessor;
        }
        public void RunQueryBuilder() {
            if(canRunQueryBuilder) {
                // Do skips the call when no handler is subscribed.
                runQueryBuilder.Do(x => x(this, EventArgs.Empty));
            }
        }
        /// <summary>
        /// Virtual so a derived page can supply another runner.
        /// </summary>
        protected virtual FederatedQueryBuilderRunnerBase CreateQueryBuilderRunner(IFederatedDataSourceProvider dataSourcesProvider, IExceptionHandler exceptionHandler) {
            return new QueryBuilderRunner(queryBuilderDialogAccessor, messageBoxAccessor, dataSourcesProvider);
        }
        WizardNavigationModel GetNavigationModel() {
            // Returns null when the page's parent view model is not a WizardNavigationModel, and
            // both move methods then do nothing.
            return ((ISupportParentViewModel)this).ParentViewModel as WizardNavigationModel;
        }

        FederatedQueryBuilderRunnerBase IConfigureFederatedQueryPageView.CreateQueryBuilderRunner(IFederatedDataSourceProvider dataSourcesProvider, IExceptionHandler exceptionHandler) {
            return this.CreateQueryBuilderRunner(dataSourcesProvider, exceptionHandler);
        }
        void IConfigureFederatedQueryPageView.Initialize(bool canRunQueryBuilder) {}
        void IConfigureFederatedQueryPageView.SetText(string queryText) {
            QueryText = queryText;
        }
        void IConfigureFederatedQueryPageView.MoveNext() {
            var model = GetNavigationModel();
            if(model == null)
                return;
            // On the last page, finishing takes the place of moving forward: Finish runs before
            // the dialog closes with OK, and without an ICurrentDialogService the wizard finishes
            // but stays open.
            if(model.CanFinish()) {
                model.Finish();
                var dialogClose = this.GetService<ICurrentDialogService>();
                if(dialogClose != null) {
                    dialogClose.Close(MessageResult.OK);
                }
            } else {
                model.Next();
            }
        }
        void IConfigureFederatedQueryPageView.MovePrevious() {
            var model = GetNavigationModel();
            if(model == null)
                return;
            // On the first page, going back closes the dialog without a result argument instead.
            if(model.CanPrevious())
                model.Previous();
            else
                this.GetService<ICurrentDialogService>()?.Close();
        }
    }
}
