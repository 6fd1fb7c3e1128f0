// Stand-in for the control suite's sql wizard settings (absent framework).
namespace DevExpress.DataAccess.Wizard {
    public class SqlWizardSettings {
    }
}
