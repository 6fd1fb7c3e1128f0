// Stand-in for the report designer's diagram root (absent framework).
using DevExpress.Garsator.Diagram;
namespace DevExpress.Garsator.Reports.UserDesigner.XRDiagram {
    public abstract class XRDiagramRoot : DiagramItem {
    }
}
