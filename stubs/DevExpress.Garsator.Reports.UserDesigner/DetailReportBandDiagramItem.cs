// Stand-in for the report designer's diagram item of a detail report band (absent framework).
namespace DevExpress.Garsator.Reports.UserDesigner.XRDiagram {
    public abstract class DetailReportBandDiagramItem : BandDiagramItem {
    }
}
