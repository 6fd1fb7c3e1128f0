// Stand-in for the diagram core's items deleting internal event arguments contract (absent framework).
namespace DevExpress.Diagram.Core.Native {
    public interface IDiagramItemsDeletingInternalEventArgs {
    }
}
