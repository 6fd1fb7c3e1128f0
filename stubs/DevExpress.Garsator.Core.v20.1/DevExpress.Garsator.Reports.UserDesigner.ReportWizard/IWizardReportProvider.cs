// Stand-in for the report wizard's provider of the report it builds (absent framework).
using DevExpress.XtraReports.UI;
namespace DevExpress.Garsator.Reports.UserDesigner.ReportWizard {
    public interface IWizardReportProvider {
        XtraReport NewReport { get; }
    }
}
