// Stand-in for the report designer's controller of a simple report control item (absent framework).
namespace DevExpress.Garsator.Reports.UserDesigner.XRDiagram {
    public class SimpleXRControlDiagramItemController : XRDiagramItemControllerBase {
        public SimpleXRControlDiagramItemController(SimpleXRControlDiagramItemBase item) : base(item) { }
        protected virtual XRAdorner CreateXRAdorner() { return default; }
    }
}
