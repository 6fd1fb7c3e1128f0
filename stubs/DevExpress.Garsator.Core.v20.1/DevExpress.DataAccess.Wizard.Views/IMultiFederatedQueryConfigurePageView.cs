// Stand-in for the control suite's multi federated query configure page view contract (absent framework).
using DevExpress.DataAccess.Json;
using DevExpress.DataAccess.UI.Localization;
using DevExpress.DataAccess.UI.Native.Wizard;
using DevExpress.DataAccess.UI.Wizard;
using DevExpress.DataAccess.Wizard.Presenters;
using DevExpress.DataAccess.Wizard.Services;
using DevExpress.DataAccess.Wizard.Views;
using DevExpress.Mvvm.DataAnnotations;
using DevExpress.Mvvm.Native;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;

namespace DevExpress.DataAccess.Wizard.Views {
    public interface IMultiFederatedQueryConfigurePageView {
        IEnumerable<MultiQueryItem> Items { get; set; }
        event ItemUpdatedEventHandler ItemUpdated;
        event EventHandler AddQuery;
        event EventHandler ConfigureQuery;
        event EventHandler DeleteQuery;
        event EventHandler ListStateUpdated;
        event EventHandler EditRelations;
    }
}
