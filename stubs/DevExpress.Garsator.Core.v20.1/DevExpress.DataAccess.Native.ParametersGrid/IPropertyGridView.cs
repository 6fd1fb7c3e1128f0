// Stand-in for the control suite's property grid view contract (absent framework).
using DevExpress.Data;
using DevExpress.DataAccess.Native.ParametersGrid;
using DevExpress.DataAccess.UI.Localization;
using DevExpress.DataAccess.Wizard.Services;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;
using DevExpress.Utils;
using System;

namespace DevExpress.DataAccess.Native.ParametersGrid {
    public interface IPropertyGridView : IView<IPropertyGridPresenter> {
        IParameter Parameter { get; set; }
    }
}
