// Stand-in for the control suite's EF wizard settings (absent framework).
namespace DevExpress.DataAccess.Wizard {
    public class EFWizardSettings {
    }
}
