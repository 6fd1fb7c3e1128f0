// Stand-in for the control suite's grid data view base (absent framework).
namespace DevExpress.Garsator.Grid {
    public class GridDataViewBase : DataViewBase {
        public event System.EventHandler CompleteRecordDragDrop;
        public event System.EventHandler DragRecordOver;
        public event System.EventHandler StartRecordDrag;
    }
}
