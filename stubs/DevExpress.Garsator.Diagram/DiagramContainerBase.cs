// Stand-in for the diagram's container item base (absent from the part's sources); it must derive from the part's DiagramItem, so it cannot live in the stub assembly.
using DevExpress.Diagram.Core;

namespace DevExpress.Garsator.Diagram {
    public abstract class DiagramContainerBase : DiagramItem {
        public ContainerLayout Layout { get; set; }
    }
}
