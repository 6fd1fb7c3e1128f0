/*
 * Holds the inputs of a data source wizard dialog: the parameter service, the model the wizard
 * edits, the type of its first page and a registry of service entries. Instances come from Create,
 * which goes through ViewModelSource so the POCO view model runtime can build its generated
 * subclass. The protected constructor lets that subclass call it.
 */
using System;
using System.Collections.Generic;
using DevExpress.DataAccess.Wizard.Model;
using DevExpress.DataAccess.Wizard.Services;
using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using DevExpress.Mvvm.POCO;
using DevExpress.Garsator.DataAccess.DataSourceWizard;
namespace DevExpress.Garsator.DataAccess.Native {
    [POCOViewModel]
    public class DataSourceWizardViewModel : BindableBase {
        public static DataSourceWizardViewModel Create(
            IParameterService parameterService, IDataSourceModel dataSourceModel, Type firstPageType, IEnumerable<EntryBase> servicesRegistry) {
            return ViewModelSource.Create(
                () => new DataSourceWizardViewModel(parameterService, dataSourceModel, firstPageType, servicesRegistry));
        }
        protected DataSourceWizardViewModel(
            IParameterService parameterService, IDataSourceModel dataSourceModel, Type firstPageType, IEnumerable<EntryBase> servicesRegistry) {
            ParameterService = parameterService;
            DataSourceModel = dataSourceModel;
            FirstPageType = firstPageType;
            ServicesRegistry = servicesRegistry;
        }
        /// <summary>
        /// Setters are private, so these values stay fixed after construction. EFDataSourceUIHelper
        /// reads DataSourceModel back from here after the dialog closes.
        /// </summary>
        public IParameterService ParameterService { get; private set; }
        public IDataSourceModel DataSourceModel { get; private set; }
        public Type FirstPageType { get; private set; }
        public IEnumerable<EntryBase> ServicesRegistry { get; private set; }
    }
}
