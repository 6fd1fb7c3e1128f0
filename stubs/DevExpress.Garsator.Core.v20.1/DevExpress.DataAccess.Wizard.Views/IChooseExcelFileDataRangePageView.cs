// Stand-in for the control suite's choose excel file data range page view contract (absent framework).
using DevExpress.DataAccess.UI.Localization;
using DevExpress.DataAccess.Wizard.Presenters;
using DevExpress.DataAccess.Wizard.Views;
using DevExpress.Mvvm.DataAnnotations;
using DevExpress.Mvvm.Native;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DevExpress.DataAccess.Wizard.Views {
    public interface IChooseExcelFileDataRangePageView {
        void Initialize(ListBoxItem[] items);
    }
}
