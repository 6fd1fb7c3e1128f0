// Stand-in for the report designer's diagram item (absent framework).
namespace DevExpress.Garsator.Reports.UserDesigner.XRDiagram {
    public class XRDiagramItem {
    }
}
