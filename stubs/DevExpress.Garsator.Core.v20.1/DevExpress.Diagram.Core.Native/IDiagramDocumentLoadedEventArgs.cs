// Stand-in for the diagram core's document loaded event arguments contract (absent framework).
namespace DevExpress.Diagram.Core.Native {
    public interface IDiagramDocumentLoadedEventArgs {
    }
}
