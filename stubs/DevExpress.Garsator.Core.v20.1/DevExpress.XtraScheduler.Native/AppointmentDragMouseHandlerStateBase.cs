// Stand-in for the scheduler's appointment drag mouse state base (absent framework).
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Portable.Input;
namespace DevExpress.XtraScheduler.Native {
    public abstract class AppointmentDragMouseHandlerStateBase {
        /// <summary>
        /// The argument is dropped, so MouseHandler, Control and AppointmentChangeHelper stay null
        /// here; the DevExpress class keeps the handler it is given.
        /// </summary>
        protected AppointmentDragMouseHandlerStateBase(SchedulerMouseHandler mouseHandler) {
        }
        public InnerSchedulerControl Control { get; }
        public SchedulerMouseHandler MouseHandler { get; }
        public AppointmentChangeHelper AppointmentChangeHelper { get; }
        public virtual void Start() { }
        public virtual void Finish() { }
        protected internal abstract KeyboardHandler.KeyboardHandler CreateKeyboardHandler();
        public virtual void OnDragOver(PortableDragEventArgs e) { }
        public virtual void OnDragDrop(PortableDragEventArgs e) { }
        public virtual void OnDragLeave() { }
        public virtual bool OnDragOverExternalControl(SchedulerDragData dragData, AppointmentBaseCollection changedAppointments, bool copy, bool isDrop, IDataObject dataObject) { return default; }
        public virtual bool OnDragDropExternalControl(SchedulerDragData dragData, AppointmentBaseCollection changedAppointments, Point pt, bool copy, bool showPopupMenu, IDataObject dataObject) { return default; }
        public virtual void OnDragLeaveExternalControl() { }
        protected void PrepareControlForDrag() { }
        protected void PrepareControlAfterDrag() { }
        protected void DragAppointments(DragEventArgs e, ISchedulerHitInfo hitInfo) { }
        protected void OnDragCore(PortableDragEventArgs e, ISchedulerHitInfo hitInfo) { }
    }
}
