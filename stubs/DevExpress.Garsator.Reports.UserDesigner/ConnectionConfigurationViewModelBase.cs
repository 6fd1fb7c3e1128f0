// Stand-in for the data access view model base of the query editing dialogs (absent framework); it takes the data access part's registrations, so it builds with the part.
using System;
using System.Collections.Generic;
using DevExpress.DataAccess.UI.Wizard;
using DevExpress.DataAccess.Wizard.Model;
using DevExpress.DataAccess.Wizard.Services;
using DevExpress.Garsator.DataAccess.DataSourceWizard;
namespace DevExpress.Garsator.DataAccess.Native {
    public abstract class ConnectionConfigurationViewModelBase {
        protected ConnectionConfigurationViewModelBase(IEnumerable<EntryBase> servicesRegistry, DataSourceWizardSettings dataSourceWizardSettings, IDataSourceModel dataSourceModel, IParameterService parameterService) { }
        public IDataSourceModel DataSourceModel { get; }
        public abstract Type StartPage { get; }
    }
}
