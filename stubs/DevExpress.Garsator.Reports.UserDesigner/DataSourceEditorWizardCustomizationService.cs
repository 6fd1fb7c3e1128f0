// Stand-in for the report designer's wizard customization service that opens the data source wizard on a given page (absent framework); it implements the data access part's contract, so it builds with the part.
using System;
using DevExpress.Data.IoC;
using DevExpress.DataAccess.Wizard.Model;
using DevExpress.Garsator.DataAccess.DataSourceWizard;
namespace DevExpress.Garsator.Reports.UserDesigner.Native {
    public class DataSourceEditorWizardCustomizationService : IDataSourceWizardCustomizationService {
        public DataSourceEditorWizardCustomizationService(IDataSourceWizardCustomizationService customizationService, Type startPage) { }
        public void CustomizeDataSourceWizard(DataSourceWizardCustomizationModel customization, ViewModelSourceIntegrityContainer container) { }
        public bool TryCreateDataSource(IDataSourceModel model, out object dataSource, out string dataMember) { dataSource = default; dataMember = default; return default; }
    }
}
