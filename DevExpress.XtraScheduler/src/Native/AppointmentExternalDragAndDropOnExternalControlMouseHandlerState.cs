/*
 * Handles scheduler appointments dragged over a control other than the scheduler, where the caller
 * supplies the changed appointment copies. Start opens an external drag with the stored drag data.
 * Drag-over checks its arguments, passes the changed copies to the change helper, and rebuilds the
 * preliminary layout. Drop repeats drag-over with isDrop set to true. It then commits as Copy or
 * Move, or as None when rejected. Drop and leave both switch back to the default state and
 * recalculate the layout.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.KeyboardHandler;
using DevExpress.Portable.Input;
namespace DevExpress.XtraScheduler.Native {
	public class AppointmentExternalDragAndDropOnExternalControlMouseHandlerState : AppointmentDragMouseHandlerStateBase {
		SchedulerDragData dragData;
		public AppointmentExternalDragAndDropOnExternalControlMouseHandlerState(SchedulerDragData dragData, SchedulerMouseHandler mouseHandler)
			: base(mouseHandler) {
			// Drag data is required because Start hands it straight to the change helper.
			if (dragData == null)
				Exceptions.ThrowArgumentNullException("dragData");
			this.dragData = dragData;
		}
		public override void Start() {
			base.Start();
			AppointmentChangeHelper.BeginExternalDragDrop(this.dragData);
		}
		public override bool OnDragOverExternalControl(SchedulerDragData dragData, AppointmentBaseCollection changedAppointments, bool copy, bool isDrop, IDataObject dataObject) {
			if (dragData == null)
				Exceptions.ThrowArgumentNullException("dragData");
			if (changedAppointments == null)
				Exceptions.ThrowArgumentNullException("changedAppointments");
			// Each dragged appointment needs a counterpart. For example, 3 dragged and 2 changed
			// returns false without touching the helper or layout.
			if (dragData.Appointments.Count != changedAppointments.Count)
				return false;
			bool res = AppointmentChangeHelper.DragOnExternalControl(dragData, changedAppointments, copy, isDrop, dataObject);
			// Preliminary containers and appointments are cleared and rebuilt so the preview shows
			// the latest changed copies.
			Control.ApplyChangesCore(SchedulerControlChangeType.None, ChangeActions.RecalcViewLayout | ChangeActions.ClearPreliminaryCellContainers | ChangeActions.RecalcPreliminaryLayout | ChangeActions.ClearPreliminaryAppointments);
			return res;
		}
		public override bool OnDragDropExternalControl(SchedulerDragData dragData, AppointmentBaseCollection changedAppointments, Point pt, bool copy, bool showPopupMenu, IDataObject dataObject) {
			// A null collection yields false here instead of the exception drag-over would throw.
			bool res = changedAppointments != null ? OnDragOverExternalControl(dragData, changedAppointments, copy, true, dataObject) : false;
			try {
				// A rejected drop still calls CommitDrag, but with DragDropEffects.None.
				if (res) {
					DragDropEffects effect = copy ? DragDropEffects.Copy : DragDropEffects.Move;
					AppointmentChangeHelper.CommitDrag(effect, true, dataObject);
				}
				else
					AppointmentChangeHelper.CommitDrag(DragDropEffects.None, true, dataObject);
			} finally {
				// Finally guarantees the return to the default state even if the commit throws.
				MouseHandler.SwitchToDefaultState();
				Control.ApplyChangesCore(SchedulerControlChangeType.None, ChangeActions.RecalcViewLayout | ChangeActions.RecalcCalculatedContainers);
			}
			return res;
		}
		public override void OnDragLeaveExternalControl() {
			AppointmentChangeHelper.CancelChanges();
			MouseHandler.SwitchToDefaultState();
			Control.ApplyChangesCore(SchedulerControlChangeType.None, ChangeActions.RecalcViewLayout | ChangeActions.RecalcCalculatedContainers);
		}
		/// <summary>
		/// Keys have no effect during this drag.
		/// </summary>
		protected internal override KeyboardHandler.KeyboardHandler CreateKeyboardHandler() {
			return new EmptyKeyboardHandler();
		}
	}
}
