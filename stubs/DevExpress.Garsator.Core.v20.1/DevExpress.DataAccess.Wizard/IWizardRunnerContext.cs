// Stand-in for the control suite's wizard runner context contract (absent framework).
namespace DevExpress.DataAccess.Wizard {
    public interface IWizardRunnerContext {
    }
}
