// Stand-in for the report designer's diagram item of a sub-band (absent framework).
namespace DevExpress.Garsator.Reports.UserDesigner.XRDiagram {
    public abstract class SubBandDiagramItem : BandDiagramItem {
    }
}
