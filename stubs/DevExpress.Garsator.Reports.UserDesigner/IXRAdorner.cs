// Stand-in for the report designer's adorner contract (absent framework).
using DevExpress.Garsator.Diagram;
namespace DevExpress.Garsator.Reports.UserDesigner.XRDiagram.Editors {
    public interface IXRAdorner {
        bool IsInVerticalBand { get; }
        DiagramItem DiagramItem { get; }
    }
}
