// Stand-in for the gantt view's kinds of item inside a task row (absent framework).
namespace DevExpress.Garsator.Gantt.Native {
    public enum GanttItemKind {
        None,
        Geometry,
        BaselineGeometry,
        Content,
        GroupHighlight
    }
}
