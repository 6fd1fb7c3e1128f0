// Stand-in for the control suite's master detail view contract (absent framework).
using DevExpress.DataAccess.Localization;
using DevExpress.DataAccess.Native;
using DevExpress.DataAccess.Native.Sql.MasterDetail;
using DevExpress.DataAccess.Sql;
using DevExpress.DataAccess.UI.Localization;
using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using DevExpress.Mvvm.Native;
using DevExpress.Mvvm.POCO;
using DevExpress.Utils;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;

namespace DevExpress.DataAccess.Native.Sql.MasterDetail {
    public interface IMasterDetailView {
        void RefreshData();
        void ShowError(IEnumerable<Error> errors);
        bool ShowWarning(Warning warning);
        event EventHandler Ok;
    }
}
