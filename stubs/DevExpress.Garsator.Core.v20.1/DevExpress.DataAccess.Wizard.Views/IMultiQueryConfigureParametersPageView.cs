// Stand-in for the control suite's multi query configure parameters page view contract (absent framework).
using DevExpress.DataAccess.Native;
using DevExpress.DataAccess.Native.Filtering;
using DevExpress.DataAccess.Sql;
using DevExpress.DataAccess.UI.Localization;
using DevExpress.DataAccess.Wizard.Views;
using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using DevExpress.Utils.IoC;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;

namespace DevExpress.DataAccess.Wizard.Views {
    public interface IMultiQueryConfigureParametersPageView {
        void ShowDuplicatingColumnNameError(string columnName);
        string SelectedQueryName { get; }
        System.Collections.Generic.IEnumerable<DevExpress.DataAccess.Wizard.IQueryParameter> GetParameters();
        void Initialize(IEnumerable<DevExpress.DataAccess.Wizard.IQueryParameter> parameters, Dictionary<string, bool> queriesToDisplay, Func<DevExpress.DataAccess.Wizard.PreviewData> getPreviewDataFunc, bool fixedParameters, bool legacyExpressionEditor);
        bool ConfirmQueryExecution(IEnumerable<SqlQuery> queries);
    }
}
