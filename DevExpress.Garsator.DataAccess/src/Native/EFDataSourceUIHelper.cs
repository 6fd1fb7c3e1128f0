/*
 * Runs the Entity Framework data source configuration wizard as a modal dialog and, if the user
 * confirms, writes the result back into the data source. Configure seeds a DataSourceModel from
 * the source's current connection and stored procedures. It wraps that model in a
 * DataSourceWizardViewModel that opens on the EF context page and shows it through the given
 * dialog service. After OK it copies the edited connection parameters, providers and stored
 * procedures onto the original source, then hands the model to SaveConnectionIfShould.
 */
using System.Collections.Generic;
using System.Linq;
using System.Collections.Generic;
using DevExpress.DataAccess.EntityFramework;
using DevExpress.DataAccess.UI.Localization;
using DevExpress.DataAccess.Wizard;
using DevExpress.DataAccess.Wizard.Model;
using DevExpress.DataAccess.Wizard.Native;
using System.Collections;
using System.Collections.Generic;
using DevExpress.Data.Browsing;
using DevExpress.DataAccess.Native;
using DevExpress.DataAccess.Native.Wizard;
using DevExpress.DataAccess.UI.Localization;
using DevExpress.DataAccess.Wizard.Native;
using DevExpress.DataAccess.Wizard.Presenters;
using DevExpress.DataAccess.Wizard.Services;
using DevExpress.DataAccess.Wizard.Services.Presenters;
using DevExpress.Entity.ProjectModel;
using DevExpress.Mvvm;
using DevExpress.Utils;
using DevExpress.Garsator.DataAccess.DataSourceWizard.Native;
using DevExpress.Garsator.DataAccess.DataSourceWizard;
namespace DevExpress.Garsator.DataAccess.Native {
    public static class EFDataSourceUIHelper {
        public static void Configure(this EFDataSource dataSource, IParameterService parameterService, IDialogService dataSourceWizardDialogService, IEnumerable<EntryBase> servicesRegistry) {
            Guard.ArgumentNotNull(dataSource, "dataSource");
            ISolutionTypesProvider solutionTypesProvider = DataSourceWizardClientHelper.GetSolutionTypesProvider();
            var efModelHelper = new EntityFrameworkModelHelper(solutionTypesProvider);
            var dataSourceModel = new DataSourceModel();
            // The same model object is filled through its EF-specific interface, while the wizard
            // receives its general IDataSourceModel view.
            var dataComponentModel = (IEFDataSourceModel)dataSourceModel;
            EFDataSourceModel.InitializeModel(dataComponentModel, dataSource.Connection);
            // ToArray gives the model its own array, so adding or removing procedures in the
            // wizard does not change the source's collection before confirmation.
            dataComponentModel.StoredProceduresInfo = dataSource.StoredProcedures.ToArray();
            dataComponentModel.ModelHelper = efModelHelper;
            var dataSourceWizardViewModel = DataSourceWizardViewModel.Create(parameterService, dataSourceModel, typeof(ChooseEFContextPage<IDataSourceModel>), servicesRegistry);
            MessageResult result = dataSourceWizardDialogService.ShowDialog(MessageButton.OKCancel,
                                                                DataAccessUILocalizer.GetString(
                                                                    DataAccessUIStringId.
                                                                      EFDataSourceConfigWizardCaption),
                                                                dataSourceWizardViewModel);
            // Cancel, any other non-OK result, or a null model leaves the data source exactly as
            // it was.
            if(result != MessageResult.OK || dataSourceWizardViewModel.DataSourceModel == null) {
                return;
            }

            var newDataComponentModel = dataSourceWizardViewModel.DataSourceModel;
            var newDataConnection = newDataComponentModel.DataConnection;
            dataSource.ConnectionParameters = newDataConnection.ConnectionParameters;
            // Only the providers are copied onto the existing connection object, not the object
            // itself, so the source keeps its own connection instance.
            dataSource.Connection.ConnectionStringsProvider = newDataConnection.ConnectionStringsProvider;
            dataSource.Connection.SolutionTypesProvider = newDataConnection.SolutionTypesProvider;
            // Stored procedures are replaced rather than merged. A null list from the wizard
            // leaves the source with none.
            dataSource.StoredProcedures.Clear();
            if(newDataComponentModel.StoredProceduresInfo != null)
                dataSource.StoredProcedures.AddRange(newDataComponentModel.StoredProceduresInfo);
            var connectionStorageService = new ConnectionStorageService();
            // This runs after all fields are copied, using a new storage service each time.
            DataComponentCreator.SaveConnectionIfShould(newDataComponentModel, connectionStorageService);
        }
    }
}
