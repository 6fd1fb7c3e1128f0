// Stand-in for the control suite's data source wizard customization model (absent framework).
namespace DevExpress.DataAccess.Wizard.Model {
    public class DataSourceWizardCustomizationModel {
    }
}
