/*
 * Builds a configured data source wizard client for a given model type. It merges the SQL and EF
 * options from the settings. It drops the JSON data source when its dependency cannot be loaded.
 * It also supplies a solution types provider that lists types from the entry assembly, leaving out
 * any type whose assembly has the same public key token as this one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using DevExpress.Data.Entity;
using DevExpress.DataAccess;
using DevExpress.DataAccess.Excel;
using DevExpress.DataAccess.Json;
using DevExpress.DataAccess.Native;
using DevExpress.DataAccess.Native.EntityFramework;
using DevExpress.DataAccess.Native.Json;
using DevExpress.DataAccess.Sql;
using DevExpress.DataAccess.UI.Native;
using DevExpress.DataAccess.UI.Wizard;
using DevExpress.DataAccess.Wizard;
using DevExpress.DataAccess.Wizard.Model;
using DevExpress.DataAccess.Wizard.Native;
using DevExpress.DataAccess.Wizard.Services;
using DevExpress.Entity.ProjectModel;
using DevExpress.Garsator.DataAccess.Native;
using DevExpress.Garsator.DataAccess.Native.Editors;

namespace DevExpress.Garsator.DataAccess.DataSourceWizard.Native {
    static class DataSourceWizardClientHelper {
        public static ISolutionTypesProvider GetSolutionTypesProvider() {
            // This token is compared against each candidate type's assembly, so types from
            // assemblies signed with the same key are left out of the list.
            var key = typeof(DataSourceWizardClientHelper).Assembly.GetName().GetPublicKeyToken();
            // The scan is wrapped in a delegate and runs only when the provider calls it, not
            // here.
            var solutionTypesProvider = new RuntimeSolutionTypesProvider(() => {
                return EntityServiceHelper.GetTypes(Assembly.GetEntryAssembly(),
                    type => {
                        var xKey = type.Assembly.GetName().GetPublicKeyToken();
                        // SequenceEqual compares the tokens byte by byte. A type is kept only when
                        // its token differs.
                        return !key.SequenceEqual(xKey);
                    });
            });
            return solutionTypesProvider;
        }
        public static DataSourceWizardUIClient<TModel> CreateClient<TModel>(DataSourceWizardSettings settings, IParameterService parameterService) where TModel : class, IDataSourceModel {
            // The bitwise OR adds ConfigureDataSourceOptions to whatever SQL options the settings
            // produce, so that option is on regardless of the settings.
            SqlWizardOptions options = settings.SqlWizardSettings.ToSqlWizardOptions() |
                SqlWizardOptions.ConfigureDataSourceOptions;
            EFWizardOptions efOptions = settings.EFWizardSettings.ToEFWizardOptions();
            IConnectionStringsProvider connectionStringProvider = new RuntimeConnectionStringsProvider();
            IConnectionStorageService connectionStorageService = new ConnectionStorageService();
            ICustomQueryValidator validator = new CustomQueryValidator();
            var availableDataSources = DataSourceTypes.All;
            // TryLoadDependency(false) is checked only when JSON is in the list. If it returns
            // false, JSON is removed, so the client is given no JSON source type.
            if(availableDataSources.Contains(DataSourceType.Json) && !JsonLoaderHelper.TryLoadDependency(false)) {
                availableDataSources.Remove(DataSourceType.Json);
            }
            ISolutionTypesProvider solutionTypesProvider = GetSolutionTypesProvider();
            // The client gets availableDataSources and a new CustomQueryValidator, not
            // validator from above.
            var client = new DataSourceWizardUIClient<TModel>(connectionStorageService, parameterService, solutionTypesProvider, connectionStringProvider, null, null, null, OperationMode.Both, settings, null, new ExcelSchemaProvider(), availableDataSources, new CustomQueryValidator(), null)
            {
                Options = options,
                EFOptions = efOptions,
                JsonConnectionStorageService = new JsonConnectionStorageService(),
            };

            return client;
        }
    }
}
