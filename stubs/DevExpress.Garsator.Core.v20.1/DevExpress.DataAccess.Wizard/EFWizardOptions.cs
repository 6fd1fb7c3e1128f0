// Stand-in for the control suite's EF wizard options (absent framework).
namespace DevExpress.DataAccess.Wizard {
    public class EFWizardOptions {
    }
}
