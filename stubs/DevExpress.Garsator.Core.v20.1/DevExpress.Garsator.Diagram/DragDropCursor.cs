// Stand-in for the diagram's drag-and-drop cursor kinds (absent framework).
namespace DevExpress.Garsator.Diagram {
    public enum DragDropCursor {
        NoDrop
    }
}
