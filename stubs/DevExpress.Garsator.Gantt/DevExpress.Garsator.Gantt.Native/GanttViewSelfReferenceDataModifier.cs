// Stand-in for the gantt view's drag and drop data modifier for self-referencing task lists (absent framework).
using DevExpress.Garsator.Core.DragDrop.Native;
using DevExpress.Garsator.Grid;
using DevExpress.Garsator.Gantt;
namespace DevExpress.Garsator.Gantt.Native {
    internal class GanttViewSelfReferenceDataModifier : IDataControlModifier {
        public GanttViewSelfReferenceDataModifier(GanttView view) { }
        public DataControlItemsSelector Selector { get; set; }
        public bool AllowSortInfoSync { get; set; }
    }
}
