/*
 * Extension helpers that classify bands. Leveled bands are those whose kind is in
 * BandLayoutProperties.LeveledBandKinds. Vertical bands are judged by the real band kind, which
 * for container items comes from the item they stand for.
 */
using DevExpress.Diagram.Core;
using DevExpress.Garsator.Reports.UserDesigner.Native;
using DevExpress.Garsator.Reports.UserDesigner.XRDiagram.Layout;
using DevExpress.XtraReports.UI;
using System.Linq;

namespace DevExpress.Garsator.Reports.UserDesigner.XRDiagram {
    public static class BandKindExtensions {
        internal static bool IsLeveledBand(this Band band) {
            return BandLayoutProperties.LeveledBandKinds.Contains(band.BandKind);
        }
        internal static bool IsLeveledBandKind(this BandKind bandKind) {
            return BandLayoutProperties.LeveledBandKinds.Contains(bandKind);
        }
        public static bool IsVerticalBand(this BandDiagramItemBase band) {
            BandKind bandKind = band.GetRealBandKind();
            return bandKind.IsVerticalBand();
        }
        /// <summary>
        /// Vertical band containers report their own BandKind, control containers report their
        /// owner band's kind, and any other item uses its own BandKind.
        /// </summary>
        public static BandKind GetRealBandKind(this BandDiagramItemBase band) {
            if(band is VerticalBandsContainerDiagramItem)
                return ((VerticalBandsContainerDiagramItem)(band)).BandKind;
            if(band is BandControlsContainerDiagramItem)
                return((BandControlsContainerDiagramItem)band).OwnerBandItem.BandKind;
            return band.BandKind;
        }
    }
}
