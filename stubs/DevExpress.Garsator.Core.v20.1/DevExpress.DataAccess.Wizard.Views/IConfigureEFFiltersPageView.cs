// Stand-in for the control suite's configure EF filters page view contract (absent framework).
using DevExpress.DataAccess.EntityFramework;
using DevExpress.DataAccess.UI.EntityFramework;
using DevExpress.DataAccess.UI.Localization;
using DevExpress.DataAccess.Wizard.Services;
using DevExpress.DataAccess.Wizard.Views;
using DevExpress.Mvvm.Native;
using DevExpress.Xpo.DB;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;

namespace DevExpress.DataAccess.Wizard.Views {
    public interface IConfigureEFFiltersPageView {
        DBSetFilter[] Filters { get; }
        void Initialize(DBSetFilter[] filters, IDictionary<string, DevExpress.Xpo.DB.DBTable> dbTables);
    }
}
