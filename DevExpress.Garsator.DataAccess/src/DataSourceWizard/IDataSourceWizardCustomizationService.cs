/*
 * Defines a service that adjusts the data source wizard's customization model and view model
 * container, and may build a data source and data member from the wizard's resulting model.
 */
using DevExpress.Data.IoC;
using DevExpress.DataAccess.Wizard.Model;
using DevExpress.Garsator.DataAccess.DataSourceWizard.Native;

namespace DevExpress.Garsator.DataAccess.DataSourceWizard
{
    public interface IDataSourceWizardCustomizationService
    {
        void CustomizeDataSourceWizard(DataSourceWizardCustomizationModel customization, ViewModelSourceIntegrityContainer container);
        bool TryCreateDataSource(IDataSourceModel model, out object dataSource, out string dataMember);
    }
}
