// Stand-in for the control suite's grid data view base (absent framework).
namespace DevExpress.Garsator.Grid {
    public class GridDataViewBase : DataViewBase {
        public event System.EventHandler<DevExpress.Garsator.Core.CompleteRecordDragDropEventArgs> CompleteRecordDragDrop;
        public event System.EventHandler<DevExpress.Garsator.Core.DragRecordOverEventArgs> DragRecordOver;
        public event System.EventHandler<DevExpress.Garsator.Core.StartRecordDragEventArgs> StartRecordDrag;
    }
}
