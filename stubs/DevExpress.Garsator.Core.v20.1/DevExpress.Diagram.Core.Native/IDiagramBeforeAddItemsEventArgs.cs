// Stand-in for the diagram core's before add items event arguments contract (absent framework).
namespace DevExpress.Diagram.Core.Native {
    public interface IDiagramBeforeAddItemsEventArgs {
    }
}
