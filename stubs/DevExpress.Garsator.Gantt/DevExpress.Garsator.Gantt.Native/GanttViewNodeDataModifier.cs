// Stand-in for the gantt view's drag and drop data modifier for hierarchical and unbound nodes (absent framework).
using DevExpress.Garsator.Core.DragDrop.Native;
using DevExpress.Garsator.Grid;
using DevExpress.Garsator.Gantt;
namespace DevExpress.Garsator.Gantt.Native {
    internal class GanttViewNodeDataModifier : IDataControlModifier {
        public GanttViewNodeDataModifier(GanttView view, INodeSourceAdapter adapter) { }
        public DataControlItemsSelector Selector { get; set; }
        public bool AllowSortInfoSync { get; set; }
    }
}
