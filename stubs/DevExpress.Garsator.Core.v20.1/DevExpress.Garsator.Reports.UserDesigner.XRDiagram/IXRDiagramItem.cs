// Stand-in for the report designer's diagram item contract (absent framework).
namespace DevExpress.Garsator.Reports.UserDesigner.XRDiagram {
    public interface IXRDiagramItem {
        object XRObject { get; }
    }
}
