/*
 * Base for states entered when an appointment is pressed. Initialize must run before Start,
 * because Start and OnMouseUp read the press details that Initialize records. Start commits any
 * open inplace editor and clears cell selection when no appointment is selected. When a left or
 * right button is down and the pressed appointment was not already selected, Start lets the
 * subclass's SelectCore apply the selection. Left-button mouse up on an appointment that was
 * already selected either removes it from the selection, when Ctrl is held, or opens the inplace
 * editor.
 */
using System.Windows;
using System.Windows.Input;
using DevExpress.Garsator.Scheduling.Internal;
using DevExpress.XtraScheduler;

namespace DevExpress.Garsator.Scheduling.Input {
	abstract class AppointmentSelectionMouseInputStateBase : SchedulerMouseInputState {
		internal Point PressedHitPoint { get; private set; }
		internal ResizedSide? PressedResizedSide { get; private set; }
		internal AppointmentItem PressedAppointment { get; private set; }
		internal DateTimeRangeResource PressedCellSelection { get; private set; }
		internal bool IsAppointmentSelectedOnStart { get; private set; }
		internal bool IsLeftButtonPressed { get; private set; }
		#region SchedulerMouseInputState overrides
		public override void Start(SchedulerMouseInputHandler handler) {
			handler.InplaceEditorController.CommitIfOpened();
			if (handler.AppointmentSelectionController.SelectedAppointments.Count == 0)
			 handler.CellSelectionController.ClearSelection();
			// An appointment that was already selected is left as it is on press. Mouse up then
			// decides whether to deselect it or to start editing it.
			if (!IsAppointmentSelectedOnStart) {
				if (handler.IsLeftButtonPressed || handler.IsRightButtonPressed) {
					SelectCore(handler);
				}
			}
		}
		public override void OnMouseUp(SchedulerMouseInputHandler handler, MouseEventArgs e) {
			// Applies only to a left-button press on an appointment that was already selected at
			// Start. Every other release does nothing.
			if(!IsLeftButtonPressed || !IsAppointmentSelectedOnStart)
				return;
			if(handler.IsCtrlPressed) {
				handler.AppointmentSelectionController.RemoveAppointmentSelection(PressedAppointment);
				return;
			}
			// The editor is shown only when there is no editor view model or when it is not
			// active, so a second click does not reopen it.
			if (handler.InplaceEditorController.InplaceEditorViewModel == null || !handler.InplaceEditorController.InplaceEditorViewModel.IsActive)
				handler.ShowInplaceEditor();
		}
		#endregion
		protected abstract void SelectCore(SchedulerMouseInputHandler handler);
		/// <summary>
		/// Stores every value as given, without checks; pressedResizedSide is null when no edge was
		/// hit.
		/// </summary>
		internal virtual void Initialize(Point pressedHitPoint, ResizedSide? pressedResizedSide, AppointmentItem pressedAppointment, DateTimeRangeResource pressedCellSelection, bool isAppointmentSelectedOnStart, bool isLeftButtonPressed) {
			this.PressedHitPoint = pressedHitPoint;
			this.PressedResizedSide = pressedResizedSide;
			this.PressedAppointment = pressedAppointment;
			this.PressedCellSelection = pressedCellSelection;
			this.IsAppointmentSelectedOnStart = isAppointmentSelectedOnStart;
			this.IsLeftButtonPressed = isLeftButtonPressed;
		}
	}
}
