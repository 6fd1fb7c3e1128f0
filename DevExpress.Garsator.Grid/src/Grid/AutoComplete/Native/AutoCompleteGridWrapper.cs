/*
 * Adapts a GridControl as the popup list of an auto-suggest editor. SetupEditor binds the grid's
 * items, turns off grid navigation and selection, copies popup options from the editor and hooks
 * mouse and focus events. ClearEditor removes those hooks and clears the selection, so the two
 * calls go as a pair.
 */
using System.Collections;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using DevExpress.Garsator.Core.Native;
using DevExpress.Garsator.Editors;
using DevExpress.Garsator.Editors.Helpers;
using DevExpress.Garsator.Editors.Native;
using DevExpress.Garsator.Editors.Popups;
using DevExpress.Garsator.Grid;
namespace DevExpress.Garsator.Grid.AutoComplete.Native {
	public class AutoCompleteGridWrapper : SelectorWrapper {
		/// <summary>
		/// Throws if the wrapped selector is not a GridControl.
		/// </summary>
		GridControl Grid {
			get { return (GridControl)Selector; }
		}
		public override object SelectedItem { get { return Grid.SelectedItem; } }
		SelectionEventMode SelectionEventMode { get; set; }
		bool ClosePopupOnClick { get; set; }
		public AutoSuggestEdit OwnerEdit { get { return (AutoSuggestEdit)BaseEdit.GetOwnerEdit(Grid); } }
		AutoSuggestEditPropertyProvider PropertyProvider { get { return (AutoSuggestEditPropertyProvider)ActualPropertyProvider.GetProperties(OwnerEdit); } }
		public AutoCompleteGridWrapper(DataControlBase element) : base(element) { }
		/// <summary>
		/// Both sync overrides do nothing here.
		/// </summary>
		public override void SyncWithOwnerEdit(bool syncDataSource) {
		}
		public override void SyncValuesWithOwnerEdit(bool resetTotals) {
		}
		/// <summary>
		/// Returns false, leaving the key to others, when there is no editable owner or Alt is
		/// held. Otherwise it returns true for every key, but only Up, Down, PageUp and PageDown
		/// are marked handled and move the grid focus.
		/// </summary>
		public override bool ProcessPreviewKeyDown(KeyEventArgs e) {
			if(OwnerEdit == null || OwnerEdit.IsReadOnly) return false;
			var modifiers = ModifierKeysHelper.GetKeyboardModifiers(e);
			if(ModifierKeysHelper.IsAltPressed(modifiers))
				return false;
			Key key = e.Key;
			// WPF reports some keys as Key.System with the real key in SystemKey.
			if(e.Key == Key.System)
				key = e.SystemKey;
			switch(key) {
				case Key.Up:
					e.Handled = true;
					Grid.DataView.MovePrevRow();
					break;
				case Key.Down:
					e.Handled = true;
					Grid.DataView.MoveNextRow();
					break;
				case Key.PageDown:
					e.Handled = true;
					Grid.DataView.MoveNextPage();
					break;
				case Key.PageUp:
					e.Handled = true;
					Grid.DataView.MovePrevPage();
					break;
				case Key.Enter:
				case Key.Escape:
				default:
					break;
			}
			return true;
		}
		public override bool ProcessKeyDown(KeyEventArgs e) {
			return e.Handled;
		}
		public override IEnumerable GetSelectedItems() {
			return Grid.SelectedItems;
		}
		public override void SetupEditor() {
			// A grid that already has its own ItemsSource keeps it instead of the owner's.
			if(!Grid.IsPropertySet(DataControlBase.ItemsSourceProperty))
				Grid.SetBinding(DataControlBase.ItemsSourceProperty, new Binding("ItemsSource") { Source = OwnerEdit });
			Grid.DataView.NavigationStyle = GridViewNavigationStyle.None;
			Grid.SelectionMode = MultiSelectMode.None;
			SelectionEventMode = PropertyProvider.SelectionEventMode;
			ClosePopupOnClick = PropertyProvider.ClosePopupOnClick;
			Grid.MouseDown += NotifyMouseDown;
			Grid.MouseUp += NotifyMouseUp;
			Grid.View.FocusedRowHandleChanged += ViewOnFocusedRowHandleChanged;
			SetSelectorWrapper(Grid, this);
		}
		void ViewOnFocusedRowHandleChanged(object sender, FocusedRowHandleChangedEventArgs e) {
			// A popup value is posted only when the focus change left a selected item.
			PostPopupValue = Grid.SelectedItem != null;
		}
		public override void NotifyMouseDown(object sender, MouseButtonEventArgs e) {
		}
		public override void NotifyMouseUp(object sender, MouseButtonEventArgs e) {
			// Skipped while the left button is still pressed.
			if(e.LeftButton != MouseButtonState.Released) return;
			int rowHandle = Grid.View.GetRowHandleByMouseEventArgs(e);
			if(IsDataRowRowHandle(rowHandle) && ClosePopupOnClick)
				OwnerEdit.ClosePopup();
		}
		public override void ClearEditor() {
			Grid.MouseDown -= NotifyMouseDown;
			Grid.MouseUp -= NotifyMouseUp;
			Grid.View.FocusedRowHandleChanged -= ViewOnFocusedRowHandleChanged;
			// Clears the grid's current selected item without replacing its binding.
			Grid.SetCurrentValue(DataControlBase.SelectedItemProperty, null);
			SetSelectorWrapper(Grid, null);
		}
		bool IsDataRowRowHandle(int rowHandle) {
			if(Grid.IsGroupRowHandle(rowHandle)) return false;
			// Rejects group rows and the three specific handle values listed; any other handle
			// counts as a data row.
			return rowHandle != int.MinValue && rowHandle != -2147483647 && rowHandle != -2147483645;
		}
	}
}
