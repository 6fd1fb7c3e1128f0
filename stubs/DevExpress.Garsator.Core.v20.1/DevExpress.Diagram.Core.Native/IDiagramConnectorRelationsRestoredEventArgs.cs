// Stand-in for the diagram core's connector relations restored event arguments contract (absent framework).
namespace DevExpress.Diagram.Core.Native {
    public interface IDiagramConnectorRelationsRestoredEventArgs {
    }
}
