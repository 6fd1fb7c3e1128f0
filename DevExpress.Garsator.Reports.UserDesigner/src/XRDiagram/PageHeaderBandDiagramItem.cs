/*
 * Diagram item for the page header band. It registers its own default style key and supplies the
 * page header smart tag view model, which the page footer item also uses.
 */
using System.Windows.Controls;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Reports.UserDesigner.ReportExplorer;
using DevExpress.XtraReports.UI;

namespace DevExpress.Garsator.Reports.UserDesigner.XRDiagram {
    public class PageHeaderBandDiagramItem : BandDiagramItem {
        static PageHeaderBandDiagramItem() {
            DependencyPropertyRegistrator<PageHeaderBandDiagramItem>.New()
                .OverrideDefaultStyleKey();
        }
        protected internal override SmartTags.SmartTagViewModelBase GetSmartTagViewModel(XtraReportDiagramItem reportModel) {
            return new SmartTags.PageHeaderBandSmartTagViewModel(reportModel);
        }
    }
}
