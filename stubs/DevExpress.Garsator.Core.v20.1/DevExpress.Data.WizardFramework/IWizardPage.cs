// Stand-in for the control suite's wizard page contract (absent framework).
namespace DevExpress.Data.WizardFramework {
    public interface IWizardPage<T> {
    }
}
