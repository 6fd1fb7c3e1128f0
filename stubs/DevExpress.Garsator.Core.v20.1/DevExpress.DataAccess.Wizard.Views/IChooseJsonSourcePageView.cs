// Stand-in for the control suite's choose json source page view contract (absent framework).
using DevExpress.DataAccess;
using DevExpress.DataAccess.Json;
using DevExpress.DataAccess.Native;
using DevExpress.DataAccess.UI.Localization;
using DevExpress.DataAccess.Wizard.Services;
using DevExpress.DataAccess.Wizard.Views;
using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows;

namespace DevExpress.DataAccess.Wizard.Views {
    public interface IChooseJsonSourcePageView {
        PathParameterCollection PathParameters { get; set; }
        QueryParameterCollection QueryParameters { get; set; }
        event EventHandler Changed;
        void SetResultUri(string uri);
    }
}
