// Stand-in for the report designer's smart-tag view model of a PDF content control (absent framework).
using DevExpress.Garsator.Reports.UserDesigner.XRDiagram;
namespace DevExpress.Garsator.Reports.UserDesigner.SmartTags {
    public class XRPdfContentSmartTagViewModel : SmartTagViewModelBase {
        public XRPdfContentSmartTagViewModel(XtraReportDiagramItem reportModel) { }
    }
}
