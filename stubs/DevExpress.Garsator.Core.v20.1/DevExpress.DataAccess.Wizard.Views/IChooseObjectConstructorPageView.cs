// Stand-in for the control suite's choose object constructor page view contract (absent framework).
using DevExpress.DataAccess.UI.Localization;
using DevExpress.DataAccess.Wizard.Views;
using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using DevExpress.Mvvm.Native;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace DevExpress.DataAccess.Wizard.Views {
    public interface IChooseObjectConstructorPageView {
        bool ShowAll { get; }
        void Initialize(IEnumerable<ConstructorViewInfo> items, bool showAll);
    }
}
