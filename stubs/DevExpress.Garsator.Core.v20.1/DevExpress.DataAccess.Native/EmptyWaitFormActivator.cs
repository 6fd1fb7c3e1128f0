// Stand-in for the control suite's empty wait form activator (absent framework).
namespace DevExpress.DataAccess.Native {
    public class EmptyWaitFormActivator : DevExpress.DataAccess.Wizard.Services.IWaitFormActivator {
    }
}
