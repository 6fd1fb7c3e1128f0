// Stand-in for the control suite's choose file page view contract (absent framework).
using DevExpress.DataAccess.Native;
using DevExpress.DataAccess.UI;
using DevExpress.DataAccess.UI.Localization;
using DevExpress.DataAccess.Wizard.Presenters;
using DevExpress.DataAccess.Wizard.Views;
using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using DevExpress.Mvvm.Native;
using DevExpress.Utils;
using DevExpress.Utils.IoC;
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;

namespace DevExpress.DataAccess.Wizard.Views {
    public interface IChooseFilePageView {
        string FileName { get; set; }
        bool ShowPasswordForm(string caption, string fileName, out DevExpress.Garsator.DataAccess.FileInfo fileInfo);
    }
}
