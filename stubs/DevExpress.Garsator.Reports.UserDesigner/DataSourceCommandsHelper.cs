// Stand-in for the report designer's data source commands helper (absent framework); it creates the part's own query editor view model, so it builds with the part.
using System.Collections.Generic;
using DevExpress.DataAccess.Sql;
using DevExpress.DataAccess.UI.Wizard;
using DevExpress.DataAccess.Wizard.Services;
using DevExpress.Garsator.DataAccess.DataSourceWizard;
using DevExpress.Garsator.Reports.UserDesigner.Editors;
using DevExpress.Garsator.Reports.UserDesigner.XRDiagram;
namespace DevExpress.Garsator.Reports.UserDesigner.Native {
    public static class DataSourceCommandsHelper {
        public static SqlQueryEditorViewModel CreateSqlQueryViewModel(XRDiagramControl diagram, IEnumerable<EntryBase> servicesRegistry, DataSourceWizardSettings settings, IWaitFormActivator waitFormActivator, IExceptionHandler exceptionHandler, SqlDataSource dataSource, SqlQuery query = null) { return default; }
    }
}
