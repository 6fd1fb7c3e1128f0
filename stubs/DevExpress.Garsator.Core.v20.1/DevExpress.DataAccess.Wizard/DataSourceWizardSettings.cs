// Stand-in for the control suite's data source wizard settings (absent framework).
namespace DevExpress.DataAccess.Wizard {
    public class DataSourceWizardSettings {
        public object SqlWizardSettings { get; set; }
        public object EFWizardSettings { get; set; }
    }
}
