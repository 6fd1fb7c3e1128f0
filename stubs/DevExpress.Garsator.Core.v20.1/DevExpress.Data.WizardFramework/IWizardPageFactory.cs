// Stand-in for the control suite's wizard page factory contract (absent framework).
namespace DevExpress.Data.WizardFramework {
    public interface IWizardPageFactory<T> {
    }
}
