// Stand-in for the diagram core's container show header changed event arguments contract (absent framework).
namespace DevExpress.Diagram.Core.Native {
    public interface IDiagramContainerShowHeaderChangedEventArgs {
    }
}
