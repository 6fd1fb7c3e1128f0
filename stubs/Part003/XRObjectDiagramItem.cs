// Stand-in for the report designer's diagram item over a report object (absent framework).
using DevExpress.Garsator.Diagram;
namespace DevExpress.Garsator.Reports.UserDesigner.XRDiagram {
    public abstract class XRObjectDiagramItem : DiagramItem, IXRDiagramItem {
        public object XRObject { get; set; }
    }
}
