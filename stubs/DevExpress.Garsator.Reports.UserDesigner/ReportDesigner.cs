// Stand-in for the report designer control (absent framework); it holds the data access part's service registrations, so it builds with the part.
using System.Collections.Generic;
using System.Windows;
using DevExpress.DataAccess.UI.Wizard;
using DevExpress.Garsator.DataAccess.DataSourceWizard;
namespace DevExpress.Garsator.Reports.UserDesigner {
    public class ReportDesigner {
        public DataSourceWizardSettings DataSourceWizardSettings { get; set; }
        public IEnumerable<EntryBase> ServicesRegistry { get; set; }
        public static ReportDesigner GetDesigner(DependencyObject d) { return default; }
    }
}
