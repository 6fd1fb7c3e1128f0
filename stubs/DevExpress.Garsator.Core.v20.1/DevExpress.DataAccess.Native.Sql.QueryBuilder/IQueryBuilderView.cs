// Stand-in for the control suite's query builder view contract (absent framework).
using DevExpress.DataAccess.Native.DataFederation.QueryBuilder;
using DevExpress.DataAccess.Native.Sql.QueryBuilder;
using DevExpress.DataAccess.Sql;
using DevExpress.DataAccess.UI.Localization;
using DevExpress.DataAccess.UI.Wizard;
using DevExpress.DataAccess.Wizard.Presenters;
using DevExpress.DataAccess.Wizard.Views;
using DevExpress.Mvvm;
using DevExpress.Mvvm.Native;
using System;
using System.Windows;

namespace DevExpress.DataAccess.Native.Sql.QueryBuilder {
    public interface IQueryBuilderView {
        event EventHandler Ok;
        void ShowError(string message);
        void Start();
        void Stop();
    }
}
