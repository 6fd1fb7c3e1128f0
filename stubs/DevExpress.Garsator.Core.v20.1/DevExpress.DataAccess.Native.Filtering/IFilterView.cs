// Stand-in for the control suite's filter view contract (absent framework).
using DevExpress.Data;
using DevExpress.DataAccess.Native.Filtering;
using DevExpress.DataAccess.UI;
using DevExpress.DataAccess.UI.Localization;
using DevExpress.DataAccess.Wizard.Services;
using DevExpress.Garsator.Editors.Filtering;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;
using DevExpress.Utils;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DevExpress.DataAccess.Native.Filtering {
    public interface IFilterView : IView<IFilterPresenter> {
        string FilterString { get; set; }
        void SetColumnsInfo(IEnumerable<FilterViewTableInfo> info);
        void SetExistingParameters(IEnumerable<IParameter> parameters);
    }
}
