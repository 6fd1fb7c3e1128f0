/*
 * Helpers that tell whether a diagram item or adorner lies inside a vertical band and, if it does,
 * get the vertical band offset.
 */
using System.Linq;
using System.Windows.Controls;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
using DevExpress.Garsator.Diagram;
using DevExpress.Garsator.Diagram.UI;
using DevExpress.Garsator.Reports.UserDesigner.Native;
using System.ComponentModel.Design;
using DevExpress.XtraReports.UI;
using DevExpress.Mvvm.Native;
using DevExpress.Garsator.Reports.UserDesigner.XRDiagram.Editors;
using DevExpress.Utils;
using DevExpress.Mvvm;

namespace DevExpress.Garsator.Reports.UserDesigner.XRDiagram {
    internal static class VerticalBandExtensions {
        /// <summary>
        /// Visits the item itself and then its parents, stopping once a parent is a detail report
        /// band. It reports whether any visited item is a vertical band item, so a vertical band
        /// above a detail report band is not counted.
        /// </summary>
        public static bool IsInVerticalBand(this DiagramItem diagramItem) {
            var items = diagramItem.Yield().Flatten(x => 
                !(x.ParentItem is DetailReportBandDiagramItem) && x.ParentItem != null ? x.ParentItem.Yield() : Enumerable.Empty<DiagramItem>());
            return items.Any(x => x is VerticalBandDiagramItemBase);
        }
        /// <summary>
        /// Null when the adorner is not in a vertical band. Otherwise the vertical bands container
        /// computes the offset for the adorner's item.
        /// </summary>
        public static double? GetVerticalBandOffset(this IXRAdorner adorner) {
            if(!adorner.IsInVerticalBand)
                return null;
            return VerticalBandsContainerDiagramItem.GetVerticalBandOffset(adorner.DiagramItem);
        }
    }
}
