// Stand-in for the report designer's diagram item of the whole report (absent framework).
using System.Collections.Generic;
using DevExpress.XtraReports.UI;
namespace DevExpress.Garsator.Reports.UserDesigner.XRDiagram {
    public abstract class XtraReportDiagramItem : XRObjectDiagramItem {
        /// <summary>
        /// Always null here, unlike the designer, which gives the report; base XRObject stays
        /// separate.
        /// </summary>
        public new XtraReport XRObject { get; }
        public XRDiagramItemFactory Factory { get; set; }
        public DataBindingMode DataBindingMode { get; set; }
        public XRObjectDiagramItem SelectedModel { get; set; }
        public IList<XRComponentDiagramItemBase> Components { get; set; }
        public DevExpress.Garsator.Reports.UserDesigner.Native.IReportDesignerHost DesignerHost { get; }
        public XRDiagramControl Diagram { get; }
        public DevExpress.DataAccess.Wizard.Services.IConnectionProviderService GetConnectionProvider() { return default; }
        public void UpdateDataSources() { }
    }
}
