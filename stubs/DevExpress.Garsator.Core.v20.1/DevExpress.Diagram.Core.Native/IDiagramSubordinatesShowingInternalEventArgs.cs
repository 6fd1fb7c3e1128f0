// Stand-in for the diagram core's subordinates showing internal event arguments contract (absent framework).
namespace DevExpress.Diagram.Core.Native {
    public interface IDiagramSubordinatesShowingInternalEventArgs {
    }
}
