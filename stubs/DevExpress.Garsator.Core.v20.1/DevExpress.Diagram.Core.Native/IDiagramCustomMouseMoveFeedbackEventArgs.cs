// Stand-in for the diagram core's custom mouse move feedback event arguments contract (absent framework).
namespace DevExpress.Diagram.Core.Native {
    public interface IDiagramCustomMouseMoveFeedbackEventArgs {
    }
}
