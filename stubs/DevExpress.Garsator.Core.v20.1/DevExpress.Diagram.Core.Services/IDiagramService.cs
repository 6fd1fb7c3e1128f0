// Stand-in for a type of the diagram core's services namespace, which the part imports without naming any of its types (absent framework).
namespace DevExpress.Diagram.Core.Services {
    public interface IDiagramService {
    }
}
