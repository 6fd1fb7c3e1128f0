/*
 * Mouse state for dragging an appointment already shown in the scheduler. StartCore builds an
 * internal drag controller and waits in Initialize. The first mouse move past the drag threshold
 * sets Do, starts the controller's internal drag and returns mouse handling to the default state.
 * From then on, drag enter and drag over events drive the drag through ContinueDrag. Holding Ctrl
 * asks for Copy and no Ctrl asks for Move, each only when it is allowed.
 */
using System.Windows;
using System.Windows.Input;
using DevExpress.Utils;
using DevExpress.Garsator.Scheduling.Internal;
using DevExpress.XtraScheduler;

namespace DevExpress.Garsator.Scheduling.Input {
	class InternalAppointmentDragMouseInputState : AppointmentDragMouseInputStateBase {
		readonly AppointmentItem pressedAppointment;
		readonly Point pressedHitPoint;
		/// <summary>
		/// pressedAppointment must not be null; Guard rejects it.
		/// </summary>
		public InternalAppointmentDragMouseInputState(Point pressedHitPoint, AppointmentItem pressedAppointment, DragDropEffects allowedEffects, DragDropKeyStates startKeyStates) : base(allowedEffects, startKeyStates) {
			Guard.ArgumentNotNull(pressedAppointment, "pressedAppointment");
			this.pressedAppointment = pressedAppointment;
			this.pressedHitPoint = pressedHitPoint;
		}
		internal AppointmentItem PressedAppointment { get { return pressedAppointment; } }
		protected Point PressedHitPoint { get { return this.pressedHitPoint; } }
		public override void OnMouseMove(SchedulerMouseInputHandler handler, MouseEventArgs e) {
			// The drag starts only from Initialize, only once the pointer is past the threshold,
			// and only with a controller. Any failed check leaves the state waiting.
			if(!IsInitialized || !CanInternalStartDragResizeByPosition(handler, pressedHitPoint) || !HasController)
				return;
			DragStateMode = AppointmentDragStateMode.Do;
			Controller.StartInternalDrag(handler, ActualEffects);
			handler.MouseStateController.SwitchToDefaultState(handler);
		}
		public override void OnDragEnter(SchedulerMouseInputHandler handler, DragEventArgs e) {
			// Without a controller the drag enter is refused: the mode becomes Cancel and the
			// effect None.
			if (HasController) {
				DragStateMode = AppointmentDragStateMode.Do;
				LastDragEffects = Controller.InternalDragEnter(handler, ActualEffects);
				e.Effects = LastDragEffects;
			} else {
				DragStateMode = AppointmentDragStateMode.Cancel;
				LastDragEffects = DragDropEffects.None;
				e.Effects = LastDragEffects;
			}
		}
		protected override void StartCore(SchedulerMouseInputHandler handler) {
			Controller = LegacyAppointmentDragController.CreateInternal(handler, this.pressedAppointment, ActualEffects, AllowedEffects);
			DragStateMode = Controller == null ? AppointmentDragStateMode.None : AppointmentDragStateMode.Initialize;
		}
		protected override DragDropEffects CreateActualEffects() {
			// With only Move allowed, Ctrl gives None and no Ctrl gives Move. With only Copy
			// allowed, Ctrl gives Copy and no Ctrl gives None.
			if (CurrentKeyStates.HasFlag(DragDropKeyStates.ControlKey)) {
				if (AllowedEffects.HasFlag(DragDropEffects.Copy))
					return DragDropEffects.Copy;
				return DragDropEffects.None;
			} else {
				if (AllowedEffects.HasFlag(DragDropEffects.Move))
					return DragDropEffects.Move;
				return DragDropEffects.None;
			}
		}
		protected override DragDropEffects ContinueDrag(SchedulerMouseInputHandler handler) {
			// A missing controller makes every drag-over report None.
			if(!HasController)
				return DragDropEffects.None;
			return Controller.ContinueInternalDrag(handler, ActualEffects);
		}
		protected override void ControllerFinish(SchedulerMouseInputHandler handler) {
			Controller.InternalFinish(handler);
		}
	}
}
