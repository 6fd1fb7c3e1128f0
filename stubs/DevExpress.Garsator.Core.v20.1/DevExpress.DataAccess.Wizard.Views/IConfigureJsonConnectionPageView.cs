// Stand-in for the control suite's configure json connection page view contract (absent framework).
using DevExpress.DataAccess.Json;
using DevExpress.DataAccess.UI.Localization;
using DevExpress.DataAccess.Wizard.Presenters;
using DevExpress.DataAccess.Wizard.Services;
using DevExpress.DataAccess.Wizard.Views;
using DevExpress.Mvvm.DataAnnotations;
using DevExpress.Utils.IoC;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace DevExpress.DataAccess.Wizard.Views {
    public interface IConfigureJsonConnectionPageView {
        HeaderParameterCollection HeaderParameters { get; }
        void Initialize(JsonDataConnection dataConnection);
    }
}
