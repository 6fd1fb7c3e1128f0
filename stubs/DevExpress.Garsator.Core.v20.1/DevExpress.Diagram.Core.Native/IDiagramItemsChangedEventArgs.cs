// Stand-in for the diagram core's items changed event arguments contract (absent framework).
namespace DevExpress.Diagram.Core.Native {
    public interface IDiagramItemsChangedEventArgs {
    }
}
