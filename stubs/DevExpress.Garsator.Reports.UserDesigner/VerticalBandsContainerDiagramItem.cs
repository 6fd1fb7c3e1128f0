// Stand-in for the report designer's container of vertical bands (absent framework).
using DevExpress.Garsator.Diagram;
namespace DevExpress.Garsator.Reports.UserDesigner.XRDiagram {
    public abstract class VerticalBandsContainerDiagramItem : BandDiagramItemBase {
        public static double? GetVerticalBandOffset(DiagramItem item) { return default; }
    }
}
