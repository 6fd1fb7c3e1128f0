// Stand-in for the control suite's splash screen accessor contract (absent framework).
using DevExpress.Mvvm;

namespace DevExpress.Garsator.DataAccess {
    public interface ISplashScreenAccessor : IServiceAccessor<ISplashScreenService> {
    }
}
