// Stand-in for the control suite's wait form activator contract (absent framework).
namespace DevExpress.DataAccess.Wizard.Services {
    public interface IWaitFormActivator {
    }
}
