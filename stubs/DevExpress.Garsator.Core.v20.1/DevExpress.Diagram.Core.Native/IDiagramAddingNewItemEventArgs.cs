// Stand-in for the diagram core's adding new item event arguments contract (absent framework).
namespace DevExpress.Diagram.Core.Native {
    public interface IDiagramAddingNewItemEventArgs {
    }
}
