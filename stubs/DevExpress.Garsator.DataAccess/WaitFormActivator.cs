// Stand-in for the wait form activator that the part's page factory creates (absent from the part's sources).
using System;
using DevExpress.DataAccess.Wizard.Services;
using DevExpress.Mvvm;

namespace DevExpress.Garsator.DataAccess.WaitForm {
    public class WaitFormActivator : IWaitFormActivator {
        public WaitFormActivator(ISplashScreenAccessor splashScreenAccessor) { }
        public WaitFormActivator(Action<Action<ISplashScreenService>> doWithSplashScreenService) { }
    }
}
