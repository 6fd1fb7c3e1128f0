// Stand-in for the report designer's base diagram item of a vertical band (absent framework).
namespace DevExpress.Garsator.Reports.UserDesigner.XRDiagram {
    public abstract class VerticalBandDiagramItemBase : BandDiagramItem {
    }
}
