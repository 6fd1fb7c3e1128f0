// Stand-in for the report explorer's item contract (absent framework).
namespace DevExpress.Garsator.Reports.UserDesigner.ReportExplorer {
    public interface IReportExplorerItem {
    }
}
