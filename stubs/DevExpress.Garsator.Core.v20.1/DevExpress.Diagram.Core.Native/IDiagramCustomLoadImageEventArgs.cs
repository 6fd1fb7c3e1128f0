// Stand-in for the diagram core's custom load image event arguments contract (absent framework).
namespace DevExpress.Diagram.Core.Native {
    public interface IDiagramCustomLoadImageEventArgs {
    }
}
