// Stand-in for the control suite's configure EF connection string page view contract (absent framework).
using DevExpress.DataAccess.UI.Localization;
using DevExpress.DataAccess.Wizard.Views;
using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using DevExpress.Mvvm.Native;
using System;

namespace DevExpress.DataAccess.Wizard.Views {
    public interface IConfigureEFConnectionStringPageView {
        void SetCanSaveToStorage(bool value);
    }
}
