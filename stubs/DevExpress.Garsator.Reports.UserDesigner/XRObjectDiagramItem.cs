// Stand-in for the report designer's diagram item over a report object (absent framework).
using DevExpress.Diagram.Core;
using DevExpress.Garsator.Diagram;
using DevExpress.Garsator.Reports.UserDesigner.SmartTags;
namespace DevExpress.Garsator.Reports.UserDesigner.XRDiagram {
    public abstract class XRObjectDiagramItem : DiagramItem, IXRDiagramItem {
        public object XRObject { get; set; }
        public XRDiagramItemControllerBase Controller { get; }
        protected internal virtual bool ShouldCreateSmartTag { get { return default; } }
        protected internal virtual SmartTagViewModelBase GetSmartTagViewModel(XtraReportDiagramItem reportModel) { return default; }
        protected virtual XRDiagramItemControllerBase CreateXRItemController() { return default; }
        protected virtual void InitializeCore() { }
        protected override DiagramItemController CreateItemController() { return default; }
    }
}
