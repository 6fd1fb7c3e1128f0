// Stand-in for the diagram core's clone item event arguments contract (absent framework).
namespace DevExpress.Diagram.Core.Native {
    public interface IDiagramCloneItemEventArgs {
    }
}
