// Stand-in for the control suite's configure parameters page view contract (absent framework).
using DevExpress.DataAccess.Localization;
using DevExpress.DataAccess.Native;
using DevExpress.DataAccess.UI.Localization;
using DevExpress.DataAccess.Wizard;
using DevExpress.DataAccess.Wizard.Services;
using DevExpress.DataAccess.Wizard.Views;
using DevExpress.Garsator.Core;
using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Markup;

namespace DevExpress.DataAccess.Wizard.Views {
    public interface IConfigureParametersPageView {
        void Initialize(IEnumerable<DevExpress.Data.IParameter> parameters, Func<PreviewData> getPreviewDataFunc, bool fixedParameters, bool legacyExpressionEditor);
        void ShowDuplicatingColumnNameError(string columnName);
        bool ConfirmQueryExecution();
        IEnumerable<DevExpress.Data.IParameter> GetParameters();
    }
}
