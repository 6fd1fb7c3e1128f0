/*
 * Mouse state for a drag that enters the scheduler with an IDataObject from outside. Each drag
 * enter builds a controller from the current data through StartCore and goes straight to Do, with
 * no drag threshold. When no controller can be built, the drag is cancelled and the effect is
 * None. Drag leave drops the controller, so a re-entry builds a new one. ContinueDrag also builds
 * one when it is missing, for example after ChangeData. Holding Ctrl gives None; otherwise Move is
 * offered only when it is allowed.
 */
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DevExpress.Utils;
using DevExpress.Garsator.Scheduling.Internal;
using DevExpress.XtraScheduler;

namespace DevExpress.Garsator.Scheduling.Input {
	class ExternalAppointmentDragMouseInputState : AppointmentDragMouseInputStateBase {
		/// <summary>
		/// Not readonly, because ChangeData replaces it in the middle of a drag.
		/// </summary>
		IDataObject data;
		public ExternalAppointmentDragMouseInputState(IDataObject data, DragDropEffects allowedEffects, DragDropKeyStates startKeyStates) : base(allowedEffects, startKeyStates) {
			Guard.ArgumentNotNull(data, "data");
			this.data = data;
		}
		public void ChangeData(IDataObject data) {
			this.data = data;
			// The old controller was built from the previous data. Clearing it makes the next
			// DragEnter or ContinueDrag build one from the new data.
			Controller = null;
		}
		public override void OnDragEnter(SchedulerMouseInputHandler handler, DragEventArgs e) {
			StartCore(handler);
			if (!HasController) {
				DragStateMode = AppointmentDragStateMode.Cancel;
				e.Effects = DragDropEffects.None;
			} else {
				LastDragEffects = Controller.ActualEffects;
				e.Effects = LastDragEffects;
			}
		}
		public override void OnDragLeave(SchedulerMouseInputHandler handler, DragEventArgs e) {
			base.OnDragLeave(handler, e);
			// Only when the first dragged view model is an existing appointment does leaving reset
			// the handler's drag-drop effects to None. The Any check keeps index 0 in range.
			if (HasController && Controller.ViewModels != null && Controller.ViewModels.Any() && !Controller.ViewModels[0].IsNewAppointment)
				handler.UpdateAppointmentDragDropEffects(DragDropEffects.None);
			Controller = null;
		}
		protected override void StartCore(SchedulerMouseInputHandler handler) {
			Controller = LegacyAppointmentDragController.CreateExternal(handler, data, ActualEffects, AllowedEffects);
			if (Controller != null) {
				Controller.StartExternalDrag(handler, ActualEffects);
				// Unlike the internal drag, this state skips Initialize, because the drag is
				// already underway when it enters.
				DragStateMode = AppointmentDragStateMode.Do;
			} else {
				DragStateMode = AppointmentDragStateMode.None;
			}
		}
		public override void OnDragOver(SchedulerMouseInputHandler handler, DragEventArgs e) {
			// The event's key states are passed on before base handling, and only while the
			// handler holds drag-over args.
			if (handler.CurrentDragOverEventArgs != null) {
				OnQueryContinueDragCore(handler, e.KeyStates);
			}
			base.OnDragOver(handler, e);
		}
		public override void Finish(SchedulerMouseInputHandler handler) {
			base.Finish(handler);
			if (HasController)
				Controller.ExternalFinish(handler);
		}
		protected override DragDropEffects CreateActualEffects() {
			// With Move and Copy both allowed, Ctrl gives None and no Ctrl gives Move. With only
			// Copy allowed, every key state gives None.
			if(CurrentKeyStates.HasFlag(DragDropKeyStates.ControlKey))
				return DragDropEffects.None;
			if(AllowedEffects.HasFlag(DragDropEffects.Move))
				return DragDropEffects.Move;
			return DragDropEffects.None;
		}
		protected override void ControllerFinish(SchedulerMouseInputHandler handler) {
			Controller.ExternalFinish(handler);
		}
		protected override DragDropEffects ContinueDrag(SchedulerMouseInputHandler handler) {
			if (!HasController) {
				// The controller may have been dropped by ChangeData or OnDragLeave. It is rebuilt
				// here, and the drag is cancelled if that fails.
				StartCore(handler);
				if (!HasController) {
					DragStateMode = AppointmentDragStateMode.Cancel;
					return DragDropEffects.None;
				}
			}
			return Controller.ContinueExternalDrag(handler, ActualEffects);
		}
		public override void ContinueDragForOfficeScroll(SchedulerMouseInputHandler handler) {
			if (this.HasController) {
				OnQueryContinueDragCore(handler, handler.CurrentDragOverEventArgs.KeyStates);
				base.ContinueDragForOfficeScroll(handler);
			}
		}
	}
}
