// Stand-in for the control suite's master detail runner contract (absent framework).
using DevExpress.DataAccess.Native.Sql.MasterDetail;
using DevExpress.DataAccess.UI.Localization;
using DevExpress.Garsator.Core.Native;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;
using DevExpress.Mvvm.UI.Interactivity;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Threading;

namespace DevExpress.DataAccess.Native.Sql.MasterDetail {
    public interface IMasterDetailRunner {
        bool Run(MasterDetailModel model, MasterDetailRunnerContext context);
    }
}
