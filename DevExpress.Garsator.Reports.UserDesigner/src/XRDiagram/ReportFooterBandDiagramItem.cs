/*
 * Diagram item for the report footer band with its own default style and smart tag, and a rule
 * that limits table of contents items.
 */
using System.Linq.Expressions;
using DevExpress.Diagram.Core.InteractiveLayout;
using DevExpress.Diagram.Core.Native;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Diagram.UI;
using DevExpress.Garsator.Reports.UserDesigner.Native;
using DevExpress.Garsator.Reports.UserDesigner.SmartTags;
using DevExpress.XtraReports.UI;
using DevExpress.Garsator.Reports.UserDesigner.Base;
using DevExpress.Mvvm.Native;
using System.Linq;
using DevExpress.Garsator.Reports.UserDesigner.XRDiagram.Layout;
using DevExpress.Garsator.Diagram;

namespace DevExpress.Garsator.Reports.UserDesigner.XRDiagram {
    public class ReportFooterBandDiagramItem : BandDiagramItem {
        static ReportFooterBandDiagramItem() {
            DependencyPropertyRegistrator<ReportFooterBandDiagramItem>.New()
                .OverrideDefaultStyleKey();
        }

        protected internal override SmartTagViewModelBase GetSmartTagViewModel(XtraReportDiagramItem reportModel) {
            return new ReportFooterBandSmartTagViewModel(reportModel);
        }
        /// <summary>
        /// A table of contents item is accepted only when this band's parent is the diagram root
        /// and the band holds no other table of contents. For example, re-adding the one already
        /// present passes, but a second one is refused. Every other kind of item is accepted.
        /// </summary>
        protected internal override bool CanAddItem(DiagramItem item) {
            if(item is XRTableOfContentsDiagramItem) {
                var tableOfContent = Items.FirstOrDefault(x => x is XRTableOfContentsDiagramItem);
                return IDiagramItemExtensions.ParentItem(this) is XRDiagramRoot && (tableOfContent == null || tableOfContent == item);
            }
            return true;
        }
    }
}
