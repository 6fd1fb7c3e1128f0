/*
 * Handles a drag that starts outside the scheduler and enters it through WinForms drag events. The
 * constructor pulls scheduler drag data from the dropped payload. Start then opens an external
 * drag in the appointment change helper and moves the appointments to the entry hit point. Later
 * drag-over and drop events repeat that move at the mouse handler's current hit info. A drop
 * commits the move, and leaving the control cancels it; both return to the default state and
 * recalculate the view layout.
 */
using System.Windows.Forms;
using DevExpress.Utils.KeyboardHandler;
using DevExpress.XtraScheduler.Services.Internal;
using DevExpress.Portable.Input;
namespace DevExpress.XtraScheduler.Native {
	public class AppointmentExternalDragAndDropMouseHandlerState : AppointmentDragMouseHandlerStateBase {
		protected static readonly int CtrlKey = 8;
		SchedulerDragData dragData;
		DragEventArgs dragEventArgs;
		ISchedulerHitInfo hitInfo;
		public AppointmentExternalDragAndDropMouseHandlerState(DragEventArgs dragEventArgs, SchedulerMouseHandler mouseHandler, ISchedulerHitInfo hitInfo)
			: base(mouseHandler) {
			// When no scheduler drag data can be extracted, the drop is refused at once by setting
			// Effect to None.
			this.dragData = SchedulerDragService.GetSchedulerDragData(Control, dragEventArgs.Data);
			if (this.dragData == null) 
				dragEventArgs.Effect = DragDropEffects.None;
			this.dragEventArgs = dragEventArgs;
			this.hitInfo = hitInfo;
		}
		internal SchedulerDragData DragData { get { return this.dragData; } }
		internal DragEventArgs DragEventArgs { get { return this.dragEventArgs; } }
		internal ISchedulerHitInfo HitInfo { get { return this.hitInfo; } }
		public override void Start() {
			base.Start();
			// Without drag data the state cannot drive a drag, so the handler falls back to the
			// default state and keeps the drop refused.
			if(this.dragData != null) {
				PrepareControlForDrag();
				AppointmentChangeHelper.BeginExternalDragDrop(this.dragData);
				DragAppointments(this.dragEventArgs, this.hitInfo);
			} else {
				MouseHandler.SwitchToDefaultState();
				this.dragEventArgs.Effect = DragDropEffects.None;
			}
		}
		public override void Finish() {
			base.Finish();
			PrepareControlAfterDrag();
		}
		/// <summary>
		/// An empty keyboard handler leaves keys without effect while the drag is active.
		/// </summary>
		protected internal override KeyboardHandler.KeyboardHandler CreateKeyboardHandler() {
			return new EmptyKeyboardHandler();
		}
		public override void OnDragOver(PortableDragEventArgs e) {
			ISchedulerHitInfo hitInfo = MouseHandler.CurrentHitInfo;
			OnDragCore(e, hitInfo);
		}
		public override void OnDragDrop(PortableDragEventArgs e) {
			ISchedulerHitInfo hitInfo = MouseHandler.CurrentHitInfo;
			OnDragCore(e, hitInfo);
			try {
				// The commit runs inside try so that the default state and the layout
				// recalculation in finally still happen if committing throws.
				AppointmentChangeHelper.CommitDrag(e.Effect, false, e.Data.ToPlatform());
			} finally {
				MouseHandler.SwitchToDefaultState();
				Control.ApplyChangesCore(SchedulerControlChangeType.None, ChangeActions.RecalcViewLayout | ChangeActions.RecalcCalculatedContainers);
			}
		}
		public override void OnDragLeave() {
			// Leaving the scheduler discards the previewed appointment changes before the layout
			// is rebuilt.
			AppointmentChangeHelper.CancelChanges();
			MouseHandler.SwitchToDefaultState();
			Control.ApplyChangesCore(SchedulerControlChangeType.None, ChangeActions.RecalcViewLayout | ChangeActions.RecalcCalculatedContainers);
		}
	}
}
