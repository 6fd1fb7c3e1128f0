/*
 * Mouse state that resizes a pressed appointment from one side. StartCore creates a resize
 * controller, and the state stays in Initialize until the pointer moves past the drag threshold.
 * At that point it captures the mouse and asks the controller to start. On success the mode
 * becomes Do, and every later move is forwarded to ContinueResize. On failure the state cancels
 * and returns to the default state. Mouse up commits the resize and cancel rolls it back; both
 * then switch to the default state and release mouse capture.
 */
using System.Windows;
using System.Windows.Input;
using DevExpress.Utils;
using DevExpress.Garsator.Scheduling.Internal;
using DevExpress.XtraScheduler;

namespace DevExpress.Garsator.Scheduling.Input {
	class AppointmentResizeMouseInputState : AppointmentDragResizeMouseInputStateBase {
		readonly AppointmentItem pressedAppointment;
		readonly Point pressedHitPoint;
		readonly ResizedSide resizedSide;
		LegacyAppointmentResizeController controller;
		/// <summary>
		/// pressedAppointment must not be null; Guard rejects it. resizedSide picks the edge the
		/// controller will move.
		/// </summary>
		public AppointmentResizeMouseInputState(Point pressedHitPoint, AppointmentItem pressedAppointment, ResizedSide resizedSide) {
			Guard.ArgumentNotNull(pressedAppointment, "pressedAppointment");
			this.pressedAppointment = pressedAppointment;
			this.pressedHitPoint = pressedHitPoint;
			this.resizedSide = resizedSide;
		}
		protected Point PressedHitPoint { get { return this.pressedHitPoint; } }
		internal AppointmentItem PressedAppointment { get { return this.pressedAppointment; } }
		#region SchedulerMouseInputState overrides
		protected override void StartCore(SchedulerMouseInputHandler handler) {
			this.controller = LegacyAppointmentResizeController.Create(handler, pressedAppointment, resizedSide);
			// Without a controller the mode is None, so OnMouseMove ignores every move and only
			// mouse up or cancel ends the state.
			DragStateMode = controller == null ? AppointmentDragStateMode.None : AppointmentDragStateMode.Initialize;
		}
		#endregion
		public override void OnMouseMove(SchedulerMouseInputHandler handler, MouseEventArgs e) {
			if(IsInitialized) {
				if(CanInternalStartDragResizeByPosition(handler, pressedHitPoint)) {
					// Capture is taken before the resize starts, so move events keep reaching this
					// state even when the pointer leaves the control.
					handler.CaptureMouse();
					if(BeginResize(handler))
						DragStateMode = AppointmentDragStateMode.Do;
					else {
						OnCancelState(handler);
						handler.MouseStateController.SwitchToDefaultState(handler);
					}
				}
			} else if(DragStateMode == AppointmentDragStateMode.Do) {
				// Do is reached only after StartResize returned true, so the controller is not
				// null here.
				ContinueResize(handler);
			}
		}
		public override void OnMouseUp(SchedulerMouseInputHandler handler, MouseEventArgs e) {
			// The mode is set to Cancel first, so any move event that arrives during teardown does
			// nothing.
			this.DragStateMode = AppointmentDragStateMode.Cancel;
			// Without a controller there is nothing to commit. Before the drag threshold no layout
			// hit is set, so the commit only clears the controller.
			if(this.controller != null)
				this.controller.CommitResize(handler);
			handler.MouseStateController.SwitchToDefaultState(handler);
			handler.ReleaseMouseCapture();
		}
		public override void OnCancelState(SchedulerMouseInputHandler handler) {
			DragStateMode = AppointmentDragStateMode.Cancel;
			if(controller != null)
				controller.CancelResize(handler);
			handler.MouseStateController.SwitchToDefaultState(handler);
			handler.ReleaseMouseCapture();
		}
		protected virtual bool BeginResize(SchedulerMouseInputHandler handler) {
			// The handler's resize mode is set up before the controller starts. BeginResize runs
			// only in Initialize mode, which StartCore sets only when the controller is not null.
			handler.InitActualResizeMode();
			return this.controller.StartResize(handler);
		}
		protected virtual void ContinueResize(SchedulerMouseInputHandler handler) {
			controller.ContinueResize(handler);
		}
	}
}
