// Stand-in for the diagram core's has changes changed internal event arguments contract (absent framework).
namespace DevExpress.Diagram.Core.Native {
    public interface IDiagramHasChangesChangedInternalEventArgs {
    }
}
