// Stand-in for the diagram core's subordinates hiding event arguments contract (absent framework).
namespace DevExpress.Diagram.Core.Native {
    public interface IDiagramSubordinatesHidingEventArgs {
    }
}
