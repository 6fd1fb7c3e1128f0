// Stand-in for the scheduler's appointment change helper (absent framework).
using System.Windows.Forms;
namespace DevExpress.XtraScheduler.Native {
    public class AppointmentChangeHelper {
        public void BeginExternalDragDrop(SchedulerDragData dragData) { }
        public bool DragOnExternalControl(SchedulerDragData dragData, AppointmentBaseCollection changedAppointments, bool copy, bool isDrop, IDataObject dataObject) { return default; }
        public void CommitDrag(DragDropEffects effect, bool external, IDataObject dataObject) { }
        public void CancelChanges() { }
    }
}
