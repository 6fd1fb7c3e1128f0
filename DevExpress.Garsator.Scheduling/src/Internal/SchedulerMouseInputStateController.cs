/*
 * Routes the scheduler's keyboard, mouse and drag-and-drop events to the current input state
 * object, then decides whether another state should replace it. Each On* method lets State handle
 * the event first and then asks SwitchState for a transition. The choice depends on the event
 * type, hit-test results, pressed buttons and Ctrl, whether an in-place editor is open, and the
 * active view type. Every replacement except Clear goes through SwitchStateCore, which finishes
 * the old state, rebuilds scroll viewers and hot zones, and then starts the new state.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using DevExpress.Garsator.Scheduling.Input;
using DevExpress.XtraScheduler;
using DevExpress.Garsator.Scheduling.Native;
using System.Linq;
namespace DevExpress.Garsator.Scheduling.Internal {
	class SchedulerMouseInputStateController {
		/// <summary>
		/// Null until Clear or a switch runs. The event methods call into it without a null check,
		/// so one of those must run before any event arrives.
		/// </summary>
		public SchedulerMouseInputState State { get; private set; }
		/// <summary>
		/// Escape cancels only a resize. OnCancelState runs before the switch, so the resize state
		/// is cancelled before SwitchStateCore calls Finish on it.
		/// </summary>
		public void OnKeyDown(SchedulerMouseInputHandler handler, KeyEventArgs e) {
			if(handler.IsEscapePressed && State is AppointmentResizeMouseInputState) {
				State.OnCancelState(handler);
				SwitchToDefaultState(handler);
			}
		}
		/// <summary>
		/// The old state always sees the event before any transition. A state created by
		/// SwitchState gets only Start, not this event.
		/// </summary>
		public void OnMouseDown(SchedulerMouseInputHandler handler, MouseButtonEventArgs e) {
			State.OnMouseDown(handler, e);
			SwitchState(handler, SchedulerMouseEventType.MouseDown);
		}
		public void OnMouseUp(SchedulerMouseInputHandler handler, MouseEventArgs e) {
			State.OnMouseUp(handler, e);
			SwitchState(handler, SchedulerMouseEventType.MouseUp);
		}
		/// <summary>
		/// Wheel and GiveFeedback never change state. DragLeave and DragOver call SwitchState, but
		/// it has no case for them, so they don't change state either.
		/// </summary>
		public void OnMouseWheelScroll(SchedulerMouseInputHandler handler, MouseWheelEventArgs e) {
			State.OnMouseWheelScroll(handler, e);
		}
		public void OnMouseMove(SchedulerMouseInputHandler handler, MouseEventArgs e) {
			State.OnMouseMove(handler, e);
			SwitchState(handler, SchedulerMouseEventType.MouseMove);
		}
		public void OnDragEnter(SchedulerMouseInputHandler handler, DragEventArgs e) {   
			State.OnDragEnter(handler, e);
			SwitchState(handler, SchedulerMouseEventType.DragEnter);
		}
		public void OnDragLeave(SchedulerMouseInputHandler handler, DragEventArgs e) {
			State.OnDragLeave(handler, e);
			SwitchState(handler, SchedulerMouseEventType.DragLeave);
		}
		public void OnDragOver(SchedulerMouseInputHandler handler, DragEventArgs e) {
			State.OnDragOver(handler, e);
			SwitchState(handler, SchedulerMouseEventType.DragOver);
		}
		public void OnDragDrop(SchedulerMouseInputHandler handler, DragEventArgs e) {
			State.OnDragDrop(handler, e);
			SwitchState(handler, SchedulerMouseEventType.DragDrop);
		}
		/// <summary>
		/// The current state handles the query first. A cancelled drag or Escape then forces the
		/// default state.
		/// </summary>
		public void OnQueryContinueDrag(SchedulerMouseInputHandler handler, QueryContinueDragEventArgs e) {   
			State.OnQueryContinueDrag(handler, e);
			if(e.Action == DragAction.Cancel || e.EscapePressed)
				SwitchToDefaultState(handler);
		}
		public void OnGiveFeedback(SchedulerMouseInputHandler handler, GiveFeedbackEventArgs e) {
			State.OnGiveFeedback(handler, e);
		}
		/// <summary>
		/// Always builds a fresh default instance, so calling this while already in the default
		/// state still finishes the old instance and starts a new one.
		/// </summary>
		public virtual void SwitchToDefaultState(SchedulerMouseInputHandler handler) {
			SwitchStateCore(handler, new SchedulerDefaultMouseInputState());
		}
		/// <summary>
		/// Unlike SwitchToDefaultState, this skips CreateScrollViewersAndHotZones and any override
		/// of SwitchStateCore, and it still works when State is null.
		/// </summary>
		public virtual void Clear(SchedulerMouseInputHandler handler) {
			SchedulerMouseInputState state = new SchedulerDefaultMouseInputState();
			if(State != null)
				State.Finish(handler);
			State = state;
			State.Start(handler);
		}
		/// <summary>
		/// Stores the pressed point, the side under the cursor from GetResizedSide, a cell
		/// selection, whether the appointment was already selected, and the left-button flag.
		/// SwitchStateOnMouseMove later reads these to choose between resize and drag.
		/// </summary>
		protected virtual void SwitchToAppointmentSingleSelectionState(SchedulerMouseInputHandler handler, Point pressedHitPoint, AppointmentItem appointment) {
			AppointmentSingleSelectionMouseInputState newState = new AppointmentSingleSelectionMouseInputState();
			newState.Initialize(pressedHitPoint, handler.GetResizedSide(), appointment, handler.CreateCellSelection(appointment), handler.IsSelectedAppointment(appointment), handler.IsLeftButtonPressed);
			SwitchStateCore(handler, newState);
		}
		protected virtual void SwitchToAppointmentsMultipleSelectionState(SchedulerMouseInputHandler handler, Point pressedHitPoint, AppointmentItem appointment) {
			AppointmentsMultipleSelectionMouseInputState newState = new AppointmentsMultipleSelectionMouseInputState();
			newState.Initialize(pressedHitPoint, handler.GetResizedSide(), appointment, handler.CreateCellSelection(appointment), handler.IsSelectedAppointment(appointment), handler.IsLeftButtonPressed);
			SwitchStateCore(handler, newState);
		}
		protected virtual void SwitchToAppointmentResizeMouseInputState(SchedulerMouseInputHandler handler, Point hitPoint, AppointmentItem appointment, ResizedSide resizedSide) {
			SwitchStateCore(handler, new AppointmentResizeMouseInputState(hitPoint, appointment, resizedSide));
		}
		/// <summary>
		/// showContextMenu is true only on the right-button path. On drop, SwitchStateOnDragDrop
		/// then keeps this state instead of returning to default.
		/// </summary>
		protected virtual void SwitchToInternalAppointmentDragMouseInputState(SchedulerMouseInputHandler handler, Point hitPoint, AppointmentItem appointment, DragDropEffects allowedEffects, DragDropKeyStates startKeyStates, bool showContextMenu) {
		   InternalAppointmentDragMouseInputState newState = new InternalAppointmentDragMouseInputState(hitPoint, appointment, allowedEffects, startKeyStates);
		   newState.ShowDropContextMenu = showContextMenu;
		   SwitchStateCore(handler, newState);
		}
		protected virtual void SwitchToExternalAppointmentDragMouseInputState(SchedulerMouseInputHandler handler, IDataObject data, DragDropEffects allowedEffects, DragDropKeyStates startKeyStates) {
			SwitchStateCore(handler, new ExternalAppointmentDragMouseInputState(data, allowedEffects, startKeyStates));
		}
		protected virtual void SwitchToCellSelectionState(SchedulerMouseInputHandler handler) {
			SwitchStateCore(handler, new CellSelectionMouseInputState());
		}
		/// <summary>
		/// A null state is ignored and the current state stays. Finish runs before the assignment,
		/// and hot zones are created before Start, so the new state starts with them already in
		/// place.
		/// </summary>
		protected virtual void SwitchStateCore(SchedulerMouseInputHandler handler, SchedulerMouseInputState newState) {
			if(newState == null) return;
			if(State != null)
				State.Finish(handler);
			State = newState;
			handler.CreateScrollViewersAndHotZones();
			State.Start(handler);
		}
		/// <summary>
		/// Events without a case here, such as DragOver and DragLeave, cause no transition.
		/// </summary>
		protected void SwitchState(SchedulerMouseInputHandler handler, SchedulerMouseEventType eventType) {
			switch(eventType) {
				case SchedulerMouseEventType.MouseDown:
					SwitchStateOnMouseDown(handler);
					break;
				case SchedulerMouseEventType.MouseUp:
					SwitchStateOnMouseUp(handler);
					break;
				case SchedulerMouseEventType.DragEnter:
					SwitchStateOnDragEnter(handler);
					break;
				case SchedulerMouseEventType.DragDrop:
					SwitchStateOnDragDrop(handler);
					break;
				case SchedulerMouseEventType.MouseMove:
					SwitchStateOnMouseMove(handler);
					break;
			}
		}
		/// <summary>
		/// Precedence on press: no hit info does nothing, an existing cell selection wins over
		/// appointments, and an appointment must then pass CheckAppointmentSelection, so it is
		/// non-null past that point.
		/// </summary>
		void SwitchStateOnMouseDown(SchedulerMouseInputHandler handler) {
			ISchedulerHitInfo hitInfo = handler.CurrentHitInfo;
			if(hitInfo == null) return;
			if(handler.HasCellSelection) {
				SwitchToCellSelectionState(handler);
				return;
			}
			AppointmentItem currentHitAppointment = handler.CurrentHitAppointment;
			if(!CheckAppointmentSelection(handler, currentHitAppointment))
				return;
			if(handler.InplaceEditorController.InplaceEditorViewModel == null) {
				// With no editor open, default and single-selection states move to a multiple- or
				// single-selection state depending on IsMultipleSelection.
				if(State is SchedulerDefaultMouseInputState || State is AppointmentSingleSelectionMouseInputState) {
					if(handler.IsMultipleSelection)
						SwitchToAppointmentsMultipleSelectionState(handler, hitInfo.HitPoint, currentHitAppointment);
					else
						SwitchToAppointmentSingleSelectionState(handler, hitInfo.HitPoint, currentHitAppointment);
				}
				else if(State is AppointmentsMultipleSelectionMouseInputState) {
					// The existing multiple-selection object is reinitialized and started again
					// without Finish and without SwitchStateCore, so hot zones are not rebuilt.
					// Here "already selected" comes from SelectedAppointments.Contains rather than
					// IsSelectedAppointment.
					if(handler.IsMultipleSelection) {
						AppointmentsMultipleSelectionMouseInputState state = (AppointmentsMultipleSelectionMouseInputState)State;
						state.Initialize(hitInfo.HitPoint, handler.GetResizedSide(), currentHitAppointment, handler.CreateCellSelection(currentHitAppointment), handler.AppointmentSelectionController.SelectedAppointments.Contains(currentHitAppointment), handler.IsLeftButtonPressed);
						state.Start(handler);
					}
					else
						SwitchToAppointmentSingleSelectionState(handler, hitInfo.HitPoint, currentHitAppointment);
				}
			}
			else {
				// While an editor is open, pressing its own appointment keeps the current state.
				// Pressing any other appointment always gives single selection, whatever
				// IsMultipleSelection says.
				AppointmentItem currentInplaceEditorViewModelAppointment = handler.InplaceEditorController.InplaceEditorViewModel.Appointment;
				if(currentHitAppointment.Equals(currentInplaceEditorViewModelAppointment))
					return;
				SwitchToAppointmentSingleSelectionState(handler, hitInfo.HitPoint, currentHitAppointment);
			}
		}
		/// <summary>
		/// Release returns to default except in three cases: already default, an open editor with a
		/// selection or cell-selection state, or multiple selection still active in the
		/// multiple-selection state.
		/// </summary>
		void SwitchStateOnMouseUp(SchedulerMouseInputHandler handler) {
			if(State is SchedulerDefaultMouseInputState)
				return;
			if(handler.InplaceEditorController.InplaceEditorViewModel != null)
				if(State is AppointmentSelectionMouseInputStateBase || State is CellSelectionMouseInputState)
					return;
			if(handler.IsMultipleSelection && State is AppointmentsMultipleSelectionMouseInputState)
				return;
			SwitchToDefaultState(handler);
		}
		/// <summary>
		/// An internal drag ignores re-entry. An external drag only swaps in the new data object.
		/// </summary>
		void SwitchStateOnDragEnter(SchedulerMouseInputHandler handler) {
			if(State is InternalAppointmentDragMouseInputState)
				return;
			if(State is ExternalAppointmentDragMouseInputState) {
				ExternalAppointmentDragMouseInputState state = (ExternalAppointmentDragMouseInputState)State;
				state.ChangeData(handler.CurrentDragOverEventArgs.Data);
				return;
			}
			IDataObject data = handler.CurrentDragOverEventArgs.Data;
			DragDropKeyStates keyStates = handler.CurrentDragOverEventArgs.KeyStates;
			// A new external drag starts only for data holding IEnumerable<AppointmentItem>, with
			// the left button down and a view other than Agenda or List. It always allows Move
			// only.
			if(data.GetDataPresent(typeof(IEnumerable<AppointmentItem>)) && keyStates.HasFlag(DragDropKeyStates.LeftMouseButton))
				if(handler.ActiveViewType.HasValue && handler.ActiveViewType != ViewType.AgendaView && handler.ActiveViewType != ViewType.ListView)
					SwitchToExternalAppointmentDragMouseInputState(handler, data, DragDropEffects.Move, keyStates);
		}
		/// <summary>
		/// A drag that shows a drop context menu stays in its drag state after the drop. Other drag
		/// states and non-drag states are handled differently: drag states return to default, and
		/// non-drag states are left alone.
		/// </summary>
		void SwitchStateOnDragDrop(SchedulerMouseInputHandler handler) {
			AppointmentDragMouseInputStateBase dragState = State as AppointmentDragMouseInputStateBase;
			if(dragState != null && !dragState.ShowDropContextMenu)
				SwitchToDefaultState(handler);
		}
		void SwitchStateOnMouseMove(SchedulerMouseInputHandler handler) {
			// With an editor open, selection states stay put. Default or cell-selection states
			// switch to selection when the cursor is over an appointment. Otherwise they switch to
			// a new cell-selection state if one exists, which restarts the cell-selection state on
			// every move while a cell selection exists.
			if(handler.InplaceEditorController.InplaceEditorViewModel != null) {
				if(State is AppointmentSelectionMouseInputStateBase)
					return;
				else if(State is CellSelectionMouseInputState || State is SchedulerDefaultMouseInputState) {
					AppointmentItem currentHitAppointment = handler.CurrentHitAppointment;
					if(currentHitAppointment != null) {
						if(handler.IsMultipleSelection)
							SwitchToAppointmentsMultipleSelectionState(handler, handler.CurrentHitInfo.HitPoint, currentHitAppointment);
						else
							SwitchToAppointmentSingleSelectionState(handler, handler.CurrentHitInfo.HitPoint, currentHitAppointment);
						return;
					}
					if(handler.HasCellSelection)
						SwitchToCellSelectionState(handler);
				}
				return;
			}
			// Resize and drag need a held button and an active view other than Agenda or List.
			// Anything else falls back to default.
			if(!(handler.IsLeftButtonPressed || handler.IsRightButtonPressed) || !handler.ActiveViewType.HasValue || handler.ActiveViewType == ViewType.AgendaView || handler.ActiveViewType == ViewType.ListView) {
				SwitchToDefaultState(handler);
				return;
			}
			// Only a selection state can turn into resize or drag. Other states are kept as they
			// are.
			if(!(State is AppointmentSelectionMouseInputStateBase))
				return;
			AppointmentSelectionMouseInputStateBase stateBase = (AppointmentSelectionMouseInputStateBase)State;
			AppointmentItem pressedAppointment = stateBase.PressedAppointment;
			IList<AppointmentItem> selectedAppointments = handler.AppointmentSelectionController.SelectedAppointments;
			// With both buttons down, only resizing can start. A press away from an edge leaves
			// the state unchanged.
			if(handler.IsLeftButtonPressed && handler.IsRightButtonPressed) {
				ResizedSide? pressedResizedSide = stateBase.PressedResizedSide;
				if(pressedResizedSide != null) {
					if(handler.CanResizeAppointment(pressedAppointment)) {
						handler.AppointmentSelectionController.SelectSingleAppointment(pressedAppointment);
						SwitchToAppointmentResizeMouseInputState(handler, stateBase.PressedHitPoint, pressedAppointment, (ResizedSide)pressedResizedSide);
					} else
						SwitchToDefaultState(handler);
				}
			}
			else if(handler.IsLeftButtonPressed && !handler.IsRightButtonPressed) {
				// Left button only: a press on an edge resizes if allowed and otherwise resets to
				// default. A press elsewhere may start a drag.
				ResizedSide? pressedResizedSide = stateBase.PressedResizedSide;
				if(pressedResizedSide != null) {
					if(handler.CanResizeAppointment(pressedAppointment)) {
						handler.AppointmentSelectionController.SelectSingleAppointment(pressedAppointment);
						SwitchToAppointmentResizeMouseInputState(handler, stateBase.PressedHitPoint, pressedAppointment, (ResizedSide)pressedResizedSide);
					}
					else
						SwitchToDefaultState(handler);
				}
				else if(handler.CanDragAppointments(selectedAppointments)) {
					// Example: with Ctrl held and both copy and edit allowed, the effects are
					// Copy|Move and the start keys are ControlKey|LeftMouseButton. Without Ctrl,
					// edit allowed and copy not, the effects are Move only. If the needed
					// permission is missing, the state is unchanged.
					if(handler.IsCtrlPressed) {
						if(handler.CanCopyAppointments(selectedAppointments)) {
							DragDropEffects allowedEffects = DragDropEffects.Copy;
							if(handler.CanEditAppointments(selectedAppointments))
								allowedEffects |= DragDropEffects.Move;
							SwitchToInternalAppointmentDragMouseInputState(handler, stateBase.PressedHitPoint, pressedAppointment, allowedEffects, DragDropKeyStates.ControlKey | DragDropKeyStates.LeftMouseButton, false);
						}
					}
					else {
						if(handler.CanEditAppointments(selectedAppointments)) {
							DragDropEffects allowedEffects = DragDropEffects.Move;
							if(handler.CanCopyAppointments(selectedAppointments))
								allowedEffects |= DragDropEffects.Copy;
							SwitchToInternalAppointmentDragMouseInputState(handler, stateBase.PressedHitPoint, pressedAppointment, allowedEffects, DragDropKeyStates.LeftMouseButton, false);
						}
					}
				}
			} else {
				// Right button only, since the check above guarantees at least one button. The
				// effects are chosen as in the left-button branch, but with showContextMenu true,
				// and the start keys still name LeftMouseButton. If dragging is not allowed, the
				// state returns to default.
				if(handler.CanDragAppointments(selectedAppointments)) {
					bool canCopyAppointments = handler.CanCopyAppointments(selectedAppointments);
					bool canEditAppointments = handler.CanEditAppointments(selectedAppointments);
					if(handler.IsCtrlPressed) {
						if(canCopyAppointments) {
							DragDropEffects allowedEffects = DragDropEffects.Copy;
							if(canEditAppointments)
								allowedEffects |= DragDropEffects.Move;
							SwitchToInternalAppointmentDragMouseInputState(handler, stateBase.PressedHitPoint, pressedAppointment, allowedEffects, DragDropKeyStates.ControlKey | DragDropKeyStates.LeftMouseButton, true);
						}
					}
					else {
						if(canEditAppointments) {
							DragDropEffects allowedEffects = DragDropEffects.Move;
							if(canCopyAppointments)
								allowedEffects |= DragDropEffects.Copy;
							SwitchToInternalAppointmentDragMouseInputState(handler, stateBase.PressedHitPoint, pressedAppointment, allowedEffects, DragDropKeyStates.LeftMouseButton, true);
						}
					}
				return;
				}
				SwitchToDefaultState(handler);
			}
		}
		/// <summary>
		/// True only for a non-null appointment whose interval passes CheckValidRange while a view
		/// other than Agenda or List is active.
		/// </summary>
		bool CheckAppointmentSelection(SchedulerMouseInputHandler handler, AppointmentItem appointment) {
			if(appointment != null && handler.CheckValidRange(appointment.Interval))
				if(handler.ActiveViewType.HasValue && handler.ActiveViewType != ViewType.AgendaView && handler.ActiveViewType != ViewType.ListView)
					return true;
			return false;
		}
	}
}
