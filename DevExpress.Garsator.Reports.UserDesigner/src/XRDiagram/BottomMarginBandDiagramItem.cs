/*
 * Diagram item for the bottom margin band, which cannot be deleted.
 */
namespace DevExpress.Garsator.Reports.UserDesigner.XRDiagram {
    public class BottomMarginBandDiagramItem : BandDiagramItem {
        protected internal override bool CanDeleteBand { get { return false; } }
    }
}
