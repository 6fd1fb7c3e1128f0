// Stand-in for the control suite's query builder runner (absent framework).
using System;
using DevExpress.Data;
using DevExpress.DataAccess.UI.Wizard;
using DevExpress.DataAccess.Wizard;
using DevExpress.DataAccess.Wizard.Services;
using DevExpress.Mvvm;

namespace DevExpress.DataAccess.Sql {
    public class QueryBuilderRunner : QueryBuilderRunnerBase {
        public QueryBuilderRunner() { }
        public QueryBuilderRunner(Action<Action<IDialogService>> queryBuilderDialog, Action<Action<IMessageBoxService>> messageBox, IDBSchemaProviderEx schemaProvider, DBSchema dbSchema, SqlDataConnection connection, IParameterService parameterService, ICustomQueryValidator customQueryValidator, SqlWizardOptions options, IDisplayNameProvider displayNameProvider) { }
    }
}
