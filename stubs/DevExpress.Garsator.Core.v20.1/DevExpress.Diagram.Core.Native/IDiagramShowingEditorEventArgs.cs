// Stand-in for the diagram core's showing editor event arguments contract (absent framework).
namespace DevExpress.Diagram.Core.Native {
    public interface IDiagramShowingEditorEventArgs {
    }
}
