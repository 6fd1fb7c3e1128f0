// Stand-in for the control suite's data source wizard client (absent framework).
using System.Collections.Generic;
using DevExpress.Data;
using DevExpress.DataAccess.Excel;
using DevExpress.DataAccess.Json;
using DevExpress.DataAccess.Sql;
using DevExpress.DataAccess.UI.Wizard;
using DevExpress.DataAccess.Wizard.Model;
using DevExpress.DataAccess.Wizard.Services;
using DevExpress.Utils.IoC;

namespace DevExpress.DataAccess.Wizard {
    /// <summary>
    /// Here the constructor keeps none of its arguments and RegisterDependencies registers nothing,
    /// unlike the library's client.
    /// </summary>
    public class DataSourceWizardClient<TModel> where TModel : class, IDataSourceModel {
        public DataSourceWizardClient(IConnectionStorageService connectionStorage, IParameterService parameterService, ISolutionTypesProvider solutionTypesProvider, IConnectionStringsProvider connectionStringsProvider, IDBSchemaProvider dbSchemaProvider, IDBSchemaProviderEx dbSchemaProviderEx, IDataSourceNameCreationService dataSourceNameCreationService, OperationMode operationMode, SqlWizardOptions sqlWizardOptions, SensitiveInfoSavingBehavior databaseCredentialsSavingBehavior, IDisplayNameProvider displayNameProvider, IExcelSchemaProvider excelSchemaProvider, DataSourceTypes dataSourceTypes, IEnumerable<ProviderLookupItem> dataProviders, ICustomQueryValidator customQueryValidator, IDataDirectoryPatchingService dataDirectoryPatchingService) { }
        public DataSourceTypes DataSourceTypes { get; set; }
        public IFederatedDataSourceProvider DataSourcesProvider { get; set; }
        public SqlWizardOptions Options { get; set; }
        public EFWizardOptions EFOptions { get; set; }
        public JsonConnectionStorageService JsonConnectionStorageService { get; set; }
        public virtual void RegisterDependencies(IntegrityContainer container) { }
    }
}
