// Stand-in for the control suite's data source wizard settings (absent framework).
using DevExpress.DataAccess.UI.Wizard;

namespace DevExpress.DataAccess.Wizard {
    public class DataSourceWizardSettings {
        public SqlWizardSettings SqlWizardSettings { get; set; }
        public EFWizardSettings EFWizardSettings { get; set; }
    }
}
