// Stand-in for the report designer's diagram model factory (absent framework).
namespace DevExpress.Garsator.Reports.UserDesigner.XRDiagram {
    public class XRDiagramItemFactory {
        public void MarkAsNew(object component) { }
        public object GetModel(object component) { return default; }
    }
}
