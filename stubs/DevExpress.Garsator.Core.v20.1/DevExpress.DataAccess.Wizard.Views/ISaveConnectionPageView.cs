// Stand-in for the control suite's save connection page view contract (absent framework).
using DevExpress.DataAccess.UI.Localization;
using DevExpress.DataAccess.Wizard.Views;
using DevExpress.Mvvm.DataAnnotations;
using System.ComponentModel;
using System.Windows;

namespace DevExpress.DataAccess.Wizard.Views {
    public interface ISaveConnectionPageView {
        void SetCanSaveToStorage(bool value);
        void SetConnectionUsesServerAuth(bool value);
    }
}
