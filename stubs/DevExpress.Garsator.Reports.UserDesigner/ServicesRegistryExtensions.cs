// Stand-in for the report designer's helpers that replace services in a data access service registry (absent framework); they take the data access part's registrations, so they build with the part.
using System;
using System.Collections.Generic;
using DevExpress.Garsator.DataAccess.DataSourceWizard;
namespace DevExpress.Garsator.Reports.UserDesigner.Native {
    public static class ServicesRegistryExtensions {
        public static IEnumerable<EntryBase> ReplaceDataSourceCustomizationService(this IEnumerable<EntryBase> servicesRegistry, Func<IDataSourceWizardCustomizationService, IDataSourceWizardCustomizationService> createService) { return default; }
        public static IEnumerable<EntryBase> OptionallyReplaceDBSchemaProviderInstance(this IEnumerable<EntryBase> servicesRegistry) { return default; }
    }
}
