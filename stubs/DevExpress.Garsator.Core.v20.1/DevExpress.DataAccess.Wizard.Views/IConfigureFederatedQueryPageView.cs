// Stand-in for the control suite's configure federated query page view contract (absent framework).
using DevExpress.DataAccess.UI.Localization;
using DevExpress.DataAccess.UI.Wizard;
using DevExpress.DataAccess.Wizard.Services;
using DevExpress.DataAccess.Wizard.Views;
using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using DevExpress.Mvvm.Native;
using System;

namespace DevExpress.DataAccess.Wizard.Views {
    public interface IConfigureFederatedQueryPageView {
        event EventHandler RunQueryBuilder;
        FederatedQueryBuilderRunnerBase CreateQueryBuilderRunner(IFederatedDataSourceProvider dataSourcesProvider, IExceptionHandler exceptionHandler);
        void Initialize(bool canRunQueryBuilder);
        void SetText(string queryText);
        void MoveNext();
        void MovePrevious();
    }
}
