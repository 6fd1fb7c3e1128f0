// Stand-in for the control suite's multi query configure page view contract (absent framework).
using DevExpress.Data;
using DevExpress.DataAccess.Native.Sql.MasterDetail;
using DevExpress.DataAccess.Sql;
using DevExpress.DataAccess.UI.Localization;
using DevExpress.DataAccess.Wizard;
using DevExpress.DataAccess.Wizard.Presenters;
using DevExpress.DataAccess.Wizard.Services;
using DevExpress.DataAccess.Wizard.Views;
using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using DevExpress.Mvvm.Native;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace DevExpress.DataAccess.Wizard.Views {
    public interface IMultiQueryConfigurePageView {
        BindingList<MultiQueryItem> Items { get; set; }
        event ItemUpdatedEventHandler ExpandNode;
        MasterDetailRunnerBase CreateMasterDetailRunner();
        DevExpress.DataAccess.UI.Wizard.QueryBuilderRunnerBase CreateQueryBuilderRunner(IDBSchemaProviderEx schemaProvider, DBSchema dbSchema, SqlDataConnection connection, IParameterService parameterService);
        MultiQueryItem GetFocusedItem();
        void SetEditRelationEnabled(bool enabled);
        bool ConfirmQueryExecution(IEnumerable<SqlQuery> queries);
        event ItemUpdatedEventHandler ItemUpdated;
        event EventHandler AddQuery;
        event EventHandler ConfigureQuery;
        event EventHandler EditRelations;
        event EventHandler DeleteQuery;
        event EventHandler ListStateUpdated;
    }
}
