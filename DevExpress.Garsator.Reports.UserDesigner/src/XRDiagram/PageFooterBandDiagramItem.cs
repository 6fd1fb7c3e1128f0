/*
 * Diagram item for the page footer band with its own default style key. Its smart tag reuses the
 * page header smart tag view model instead of a footer-specific one.
 */
using System.Windows.Controls;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
using DevExpress.Mvvm.UI.Native;
using DevExpress.Garsator.Reports.UserDesigner.ReportExplorer;
using DevExpress.XtraReports.UI;

namespace DevExpress.Garsator.Reports.UserDesigner.XRDiagram {
    public class PageFooterBandDiagramItem : BandDiagramItem {
        static PageFooterBandDiagramItem() {
            DependencyPropertyRegistrator<PageFooterBandDiagramItem>.New()
                .OverrideDefaultStyleKey();
        }
        protected internal override SmartTags.SmartTagViewModelBase GetSmartTagViewModel(XtraReportDiagramItem reportModel) {
            return new SmartTags.PageHeaderBandSmartTagViewModel(reportModel);
        }
    }
}
