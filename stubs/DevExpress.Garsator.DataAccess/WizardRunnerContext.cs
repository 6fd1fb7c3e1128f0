// Stand-in for the wizard runner context that the part's page factory creates (absent from the part's sources).
using DevExpress.DataAccess.Wizard;
using DevExpress.DataAccess.Wizard.Services;

namespace DevExpress.Garsator.DataAccess.WaitForm {
    public class WizardRunnerContext : IWizardRunnerContext {
        public WizardRunnerContext(IMessageBoxAccessor messageBoxAccessor, IWaitFormActivator waitFormActivator) { }
    }
}
