// Stand-in for the diagram core's subordinates shown internal event arguments contract (absent framework).
namespace DevExpress.Diagram.Core.Native {
    public interface IDiagramSubordinatesShownInternalEventArgs {
    }
}
