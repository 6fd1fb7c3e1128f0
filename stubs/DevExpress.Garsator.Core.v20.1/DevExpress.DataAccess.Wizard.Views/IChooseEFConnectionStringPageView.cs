// Stand-in for the control suite's choose EF connection string page view contract (absent framework).
using DevExpress.DataAccess.UI.Localization;
using DevExpress.DataAccess.Wizard.Views;
using DevExpress.Mvvm.DataAnnotations;
using DevExpress.Mvvm.Native;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DevExpress.DataAccess.Wizard.Views {
    public interface IChooseEFConnectionStringPageView {
        string ExistingConnectionName { get; }
        void Initialize();
        void SetConnections(IEnumerable<string> connectionNames);
        void SetSelectedConnection(string connectionName);
    }
}
