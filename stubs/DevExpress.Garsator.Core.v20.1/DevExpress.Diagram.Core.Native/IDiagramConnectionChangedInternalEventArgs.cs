// Stand-in for the diagram core's connection changed internal event arguments contract (absent framework).
namespace DevExpress.Diagram.Core.Native {
    public interface IDiagramConnectionChangedInternalEventArgs {
    }
}
