// Stand-in for the report designer's diagram item of a report component (absent framework).
namespace DevExpress.Garsator.Reports.UserDesigner.XRDiagram {
    public abstract class XRComponentDiagramItemBase : XRObjectDiagramItem {
    }
}
