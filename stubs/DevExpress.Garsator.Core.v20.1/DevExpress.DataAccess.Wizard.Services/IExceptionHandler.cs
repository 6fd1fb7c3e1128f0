// Stand-in for the control suite's exception handler contract (absent framework).
using DevExpress.DataAccess.Sql;
using DevExpress.DataAccess.UI.Localization;
using DevExpress.DataAccess.Wizard.Services;
using DevExpress.Mvvm;
using System;
using System.Linq;

namespace DevExpress.DataAccess.Wizard.Services {
    public interface IExceptionHandler {
        bool AnyExceptions { get; }
        void HandleException(Exception exception);
    }
}
