// Stand-in for the diagram core's before clone items event arguments contract (absent framework).
namespace DevExpress.Diagram.Core.Native {
    public interface IDiagramBeforeCloneItemsEventArgs {
    }
}
