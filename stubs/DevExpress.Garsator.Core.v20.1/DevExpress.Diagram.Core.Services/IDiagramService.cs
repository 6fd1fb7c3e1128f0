// Stand-in for the diagram core's services namespace (no type of it is used by name; this one keeps the namespace present) (absent framework).
namespace DevExpress.Diagram.Core.Services {
    public interface IDiagramService {
    }
}
