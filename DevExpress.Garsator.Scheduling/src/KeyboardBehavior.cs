/*
 * Routes keyboard input for a scheduler control through a table that maps each key and modifier
 * combination to a handler. The table is filled for the kind of view that is active at
 * construction or at the latest UpdateKeys call. OnKeyDown looks up the pressed key with the
 * current Keyboard.Modifiers and runs the match. Handlers built from plain actions always report
 * the key as handled, while command-based ones report it only when the command could run. A single
 * typed character instead opens the in-place appointment editor with that character as its
 * subject.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DevExpress.Data.Extensions;
using DevExpress.Mvvm.Native;
using DevExpress.Garsator.Scheduling.Input;
using DevExpress.Garsator.Scheduling.Internal;
using DevExpress.Garsator.Scheduling.VisualData;
using DevExpress.Garsator.Editors;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Internal;
namespace DevExpress.Garsator.Scheduling {
	internal class KeyboardBehavior {
		readonly SchedulerControl scheduler;
		readonly SchedulerKeyboardInputHandler keyboardHandler;
		/// <summary>
		/// Filled with Dictionary.Add, which throws on a key equal to one already present, so every
		/// registration made during one rebuild must use a distinct key and modifier combination.
		/// </summary>
		readonly Dictionary<KeyGestureHash, Func<bool>> registeredCommandGestures;
		/// <summary>
		/// The element that raised the latest key press while an agenda view was active; null when
		/// that source was not a UIElement.
		/// </summary>
		internal UIElement CachedVisibleSource { get; set; }
		public KeyboardBehavior(SchedulerControl scheduler) {
			this.scheduler = scheduler;
			this.keyboardHandler = new SchedulerKeyboardInputHandler();
			registeredCommandGestures = new Dictionary<KeyGestureHash, Func<bool>>();
			// With no active view the table stays empty, and every key passes through unhandled
			// until UpdateKeys fills it.
			if(scheduler.ActiveView != null)
				RegisterKeys();
		}
		public virtual void OnKeyDown(KeyEventArgs e) {
			// While an in-place editor is open, keys are left unhandled here so that the editor
			// gets them.
			if(scheduler.InplaceEditorController.InplaceEditorViewModel != null)
				return;
			if(scheduler.ActiveView is ListView) {
				// In a list view, keys typed into a TextBox are never intercepted, so Delete and
				// Return keep their text-editing meaning there.
				if(!(e.OriginalSource is System.Windows.Controls.TextBox))
					e.Handled = HandleKey(e.Key);
			}
			else if(scheduler.ActiveView is AgendaView) {
				CachedVisibleSource = e.OriginalSource as UIElement;
				e.Handled = HandleKey(e.Key);
			}
			else
				e.Handled = HandleKey(e.Key);
		}
		public void OnTextInput(TextCompositionEventArgs e) {
			// Typing starts a new appointment only when no editor is open and no appointment is
			// selected; exactly one non-control character is needed, so control characters and
			// multi-character compositions are ignored.
			if(scheduler.InplaceEditorController.InplaceEditorViewModel != null || scheduler.SelectedAppointments.Count != 0)
				return;
			if(e.Text == null || e.Text.Length != 1 || Char.IsControl(e.Text[0]))
				return;
			if(scheduler.ActiveViewType == ViewType.AgendaView || scheduler.ActiveViewType == ViewType.ListView) return;
			AppointmentInplaceEditorViewModel inplaceEditor = scheduler.ShowInplaceEditor();
			if(inplaceEditor != null)
				inplaceEditor.Subject = e.Text;
			// Marked handled even when ShowInplaceEditor returns null, so the character stops here
			// in either case.
			e.Handled = true;
		}
		internal void UpdateKeys() {
			// Clearing first keeps RegisterKeys from adding a key that is already in the table.
			registeredCommandGestures.Clear();
			RegisterKeys();
		}
		void RegisterKeys() {
			if(scheduler.ActiveView == null) return;
			// Apps is registered before the view branches, so it works in every view type.
			RegisterCommandGesture(Key.Apps, () => scheduler.ActiveView.SetContextMenuPlacementTarget());
			var view = scheduler.ActiveView;
			if(view is AgendaView) {
				RegisterCommandGesture(Key.Tab, () => SelectPrevNextAppointment(true));
				RegisterCommandGesture(Key.Tab, ModifierKeys.Shift, () => SelectPrevNextAppointment(false));
				RegisterCommandGesture(Key.Tab, ModifierKeys.Control, () => MoveFocusToNextControl(false));
				RegisterCommandGesture(Key.Tab, ModifierKeys.Control | ModifierKeys.Shift, () => MoveFocusToNextControl(true));
				RegisterCommandGesture(Key.Return, () => ShowAgendaAppointmentWindows());
				// Delete is bound to a command here, so the key stays unhandled when the command
				// is missing or cannot execute.
				RegisterCommandGesture(Key.Delete, (commands) => commands.DeleteAppointmentsCommand);
				// The early returns keep the selection-navigation keys below out of agenda and
				// list views.
				return;
			} else if(view is ListView) {
				RegisterCommandGesture(Key.Return, () => ShowListAppointmentWindows());
				RegisterCommandGesture(Key.Delete, () => DeleteListAppointments());
				return;
			}
			// Any view that is neither agenda nor list is cast to SchedulerViewBase; the cast
			// throws for any other view type.
			var schedulerView = (SchedulerViewBase)view;
			RegisterCommandGesture(Key.Tab, () => SelectPrevNextAppointment(true));
			RegisterCommandGesture(Key.Tab, ModifierKeys.Shift, () => SelectPrevNextAppointment(false));
			RegisterCommandGesture(Key.Tab, ModifierKeys.Control, () => MoveFocusToNextControl(false));
			RegisterCommandGesture(Key.Tab, ModifierKeys.Control | ModifierKeys.Shift, () => MoveFocusToNextControl(true));
			RegisterCommandGesture(Key.Delete, (commands) => commands.DeleteAppointmentsCommand);
			RegisterCommandGesture(Key.Return, () => ShowAppointmentWindowsOrInplaceCellEditor());
			RegisterCommandGesture(Key.F2, () => ShowAppointmentInplaceEditorForSelectedAppointment());
			// Arrow, page and Home/End keys move the selection; each Shift variant passes true as
			// the second argument instead of false.
			RegisterCommandGesture(Key.Left, () => schedulerView.MoveSelection(SelectionAction.Left, false));
			RegisterCommandGesture(Key.Right, () => schedulerView.MoveSelection(SelectionAction.Right, false));
			RegisterCommandGesture(Key.Up, () => schedulerView.MoveSelection(SelectionAction.Up, false));
			RegisterCommandGesture(Key.Down, () => schedulerView.MoveSelection(SelectionAction.Down, false));
			RegisterCommandGesture(Key.PageDown, () => schedulerView.MoveSelection(SelectionAction.PageDown, false));
			RegisterCommandGesture(Key.PageUp, () => schedulerView.MoveSelection(SelectionAction.PageUp, false));
			RegisterCommandGesture(Key.Home, () => schedulerView.MoveSelection(SelectionAction.Home, false));
			RegisterCommandGesture(Key.End, () => schedulerView.MoveSelection(SelectionAction.End, false));
			RegisterCommandGesture(Key.Left, ModifierKeys.Shift, () => schedulerView.MoveSelection(SelectionAction.Left, true));
			RegisterCommandGesture(Key.Right, ModifierKeys.Shift, () => schedulerView.MoveSelection(SelectionAction.Right, true));
			RegisterCommandGesture(Key.Up, ModifierKeys.Shift, () => schedulerView.MoveSelection(SelectionAction.Up, true));
			RegisterCommandGesture(Key.Down, ModifierKeys.Shift, () => schedulerView.MoveSelection(SelectionAction.Down, true));
			RegisterCommandGesture(Key.PageDown, ModifierKeys.Shift, () => schedulerView.MoveSelection(SelectionAction.PageDown, true));
			RegisterCommandGesture(Key.PageUp, ModifierKeys.Shift, () => schedulerView.MoveSelection(SelectionAction.PageUp, true));
			RegisterCommandGesture(Key.Home, ModifierKeys.Shift, () => schedulerView.MoveSelection(SelectionAction.Home, true));
			RegisterCommandGesture(Key.End, ModifierKeys.Shift, () => schedulerView.MoveSelection(SelectionAction.End, true));
		}
		void DeleteListAppointments() {
			// Nothing is deleted while the list view has no grid to get.
			var grid = ((ListViewVisualData)scheduler.ActiveView.VisualData).TryGetGridControl();
			if(grid == null) return;
			var command = scheduler.Commands.DeleteAppointmentsCommand;
			if(command != null && command.CanExecute(null)) {
				command.Execute(null);
			}
		}
		void SelectPrevNextAppointment(bool isNextIndex) {
			IList<AppointmentItem> items = scheduler.AppointmentItems;
			if(items.Count == 0)
				return;
			// FindIndex always returns an index between 0 and Count - 1, so the indexer below
			// stays in range.
			int index = FindIndex(items, scheduler.SelectedAppointments, isNextIndex);
			AppointmentItem newSelectedItem = items[index];
			scheduler.AppointmentSelectionController.SelectSingleAppointment(newSelectedItem);
			scheduler.ActiveView.MakeAppointmentVisible(newSelectedItem);
		}
		/// <summary>
		/// Works from the first selected item only. With 3 items and items[2] selected, next gives
		/// (2+1)%3 = 0 and wraps to the start; with items[0] selected, previous gives -1, which
		/// becomes 2. A selected item not found in the list yields 0 for next and Count - 1 for
		/// previous, and an empty selection always yields 0.
		/// </summary>
		int FindIndex(IList<AppointmentItem> items, IList<AppointmentItem> selectedItems, bool isNextIndex) {
			if(selectedItems.Count <= 0) return 0;
			int index = items.FindIndex(x => x == selectedItems[0]);
			if(index < 0) {
				if(!isNextIndex) return items.Count - 1;
				return 0;
			}
			index = (index + (isNextIndex ? 1 : -1));
			if(index < 0) index = items.Count - 1;
			return index % items.Count;
		}
		void ShowListAppointmentWindows() {
			var grid = ((ListViewVisualData)scheduler.ActiveView.VisualData).TryGetGridControl();
			// Return is ignored while a grid cell editor is active, so it can finish the edit
			// instead.
			if(grid == null || grid.View.ActiveEditor != null) return;
			var selectedAppointments = scheduler.SelectedAppointments;
			var count = selectedAppointments.Count;
			var windowsBehavior = scheduler.WindowsBehavior;
			for(int i = 0; i < count; i++)
				windowsBehavior.ShowAppointmentWindow(selectedAppointments[i], false);
		}
		void ShowAgendaAppointmentWindows() {
			var selectedAppointments = scheduler.SelectedAppointments;
			var count = selectedAppointments.Count;
			var windowsBehavior = scheduler.WindowsBehavior;
			for(int i = 0; i < count; i++)
				windowsBehavior.ShowAppointmentWindow(selectedAppointments[i], false);
		}
		/// <summary>
		/// Return opens a window for each selected appointment. With none selected, a single
		/// selected container that has one selected cell gets a cell editor; otherwise a
		/// new-appointment editor opens. When the view is not a ViewVisualData or no containers
		/// come back, nothing happens.
		/// </summary>
		void ShowAppointmentWindowsOrInplaceCellEditor() {
			IList<AppointmentItem> selectedAppointments = scheduler.SelectedAppointments;
			var count = selectedAppointments.Count;
			if(count > 0) {
				var windowsBehavior = scheduler.WindowsBehavior;
				for(int i = 0; i < count; i++)
					windowsBehavior.ShowAppointmentWindow(selectedAppointments[i], false);
				return;
			}
			var schedulerView = scheduler.ActiveView.VisualData as ViewVisualData;
			if(schedulerView == null) return;
			var containers = schedulerView.TryGetSelectedContainers();
			if(containers == null) return;
			if(containers.IsSingle()) {
				var cell = containers.First().GetSingleSelectedCell();
				if(cell != null) {
					scheduler.InplaceEditorController.ShowOnCell(cell);
					return;
				}
			}
			scheduler.InplaceEditorController.ShowOnNewAppointment();
		}
		void ShowAppointmentInplaceEditorForSelectedAppointment() {
			IList<AppointmentItem> selectedAppointments = scheduler.SelectedAppointments;
			// F2 acts only when exactly one appointment is selected; any other count does nothing.
			if(selectedAppointments.Count == 1)
				scheduler.InplaceEditorController.ShowOnExistingAppointment(selectedAppointments[0]);
		}
		void MoveFocusToNextControl(bool reverse) {
			MoveFocusHelper.MoveFocus(scheduler, reverse);
		}
		void RegisterCommandGesture(Key key, Action action) {
			// Action handlers are wrapped to return true, so the key counts as handled whatever
			// the action did.
			registeredCommandGestures.Add(new KeyGestureHash(key), () => { action(); return true; });
		}
		void RegisterCommandGesture(Key key, ModifierKeys modifierKeys, Action action) {
			registeredCommandGestures.Add(new KeyGestureHash(key, modifierKeys), () => { action(); return true; });
		}
		void RegisterCommandGesture(Key key, Func<SchedulerCommands, ICommand> obtainCommandHandler) {
			// The command is fetched on each key press, not once at registration, so the current
			// command from scheduler.Commands is used.
			registeredCommandGestures.Add(new KeyGestureHash(key), () => {
				var command = obtainCommandHandler(scheduler.Commands);
				if(command != null && command.CanExecute(null)) {
					command.Execute(null);
					return true;
				}
				return false;
			});
		}
		bool HandleKey(Key keyData) {
			Func<bool> handler = GetKeyHandler(keyData);
			// When no handler is found or the handler returns false, e.Handled stays false and the
			// key keeps routing.
			return handler != null && handler();
		}
		Func<bool> GetKeyHandler(Key key) {
			// The lookup uses the exact current modifiers, so Shift+Delete does not match the
			// plain Delete entry.
			return registeredCommandGestures.Get(new KeyGestureHash(key, Keyboard.Modifiers));
		}
	}
}
