// Stand-in for the diagram core's query connection points internal event arguments contract (absent framework).
namespace DevExpress.Diagram.Core.Native {
    public interface IDiagramQueryConnectionPointsInternalEventArgs {
    }
}
