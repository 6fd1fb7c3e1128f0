// Stand-in for the control suite's configure excel file columns page view contract (absent framework).
using DevExpress.DataAccess.Excel;
using DevExpress.DataAccess.Native;
using DevExpress.DataAccess.Native.Sql;
using DevExpress.DataAccess.UI.Localization;
using DevExpress.DataAccess.Wizard.Views;
using DevExpress.Garsator.Core;
using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using DevExpress.Mvvm.Native;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DevExpress.DataAccess.Wizard.Views {
    public interface IConfigureExcelFileColumnsPageView {
        FieldInfo[] Schema { get; }
        void Initialize(FieldInfo[] schema, Func<FieldInfo[], ColumnarData> loadPreviewData);
    }
}
