// Stand-in for the control suite's data source wizard settings (absent framework).
namespace DevExpress.DataAccess.UI.Wizard {
    public class DataSourceWizardSettings {
        public DevExpress.DataAccess.Wizard.SqlWizardSettings SqlWizardSettings { get; set; }
        public EFWizardSettings EFWizardSettings { get; set; }
    }
}
