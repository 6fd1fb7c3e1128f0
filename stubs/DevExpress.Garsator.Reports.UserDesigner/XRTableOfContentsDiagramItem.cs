// Stand-in for the report designer's diagram item of a table of contents (absent framework).
namespace DevExpress.Garsator.Reports.UserDesigner.XRDiagram {
    public abstract class XRTableOfContentsDiagramItem : XRObjectDiagramItem {
    }
}
