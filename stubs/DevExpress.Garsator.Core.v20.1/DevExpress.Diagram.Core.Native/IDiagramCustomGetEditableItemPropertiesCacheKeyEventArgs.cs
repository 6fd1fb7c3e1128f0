// Stand-in for the diagram core's custom get editable item properties cache key event arguments contract (absent framework).
namespace DevExpress.Diagram.Core.Native {
    public interface IDiagramCustomGetEditableItemPropertiesCacheKeyEventArgs {
    }
}
