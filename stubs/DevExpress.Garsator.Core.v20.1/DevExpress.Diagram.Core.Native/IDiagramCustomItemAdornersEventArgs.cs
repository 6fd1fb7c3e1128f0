// Stand-in for the diagram core's custom item adorners event arguments contract (absent framework).
namespace DevExpress.Diagram.Core.Native {
    public interface IDiagramCustomItemAdornersEventArgs {
    }
}
