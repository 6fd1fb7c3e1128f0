// Stand-in for the report designer's smart-tag view model of a band (absent framework).
using DevExpress.Garsator.Reports.UserDesigner.XRDiagram;
namespace DevExpress.Garsator.Reports.UserDesigner.SmartTags {
    public class ReportFooterBandSmartTagViewModel : SmartTagViewModelBase {
        public ReportFooterBandSmartTagViewModel(XtraReportDiagramItem reportModel) { }
    }
}
