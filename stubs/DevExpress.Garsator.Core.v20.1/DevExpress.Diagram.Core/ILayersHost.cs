// Stand-in for the diagram core's layers host (absent framework).
namespace DevExpress.Diagram.Core {
    public interface ILayersHost {
        System.Windows.Point DiagramAreaOffset { get; }
    }
}
