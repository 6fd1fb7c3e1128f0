/*
 * Hosts reference edit boxes inside a dialog and keeps the spreadsheet document in step with them.
 * On Loaded it hooks activation and collapse events on every ReferenceEdit in its visual tree,
 * finds the "Root" and "PART_Visual" grids and the enclosing CustomDXDialog, and listens for the
 * window closing. Activating an edit switches the document's reference-selection highlight and
 * redraws the control. Collapsing moves the edit out of its panel into Root and hides the other
 * content and the footer; expanding moves it back and restores its saved layout. Closing the
 * window unsubscribes and disposes the edits and turns the highlight off.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Utils;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraSpreadsheet.Commands;
using DevExpress.XtraSpreadsheet.Forms;
using DevExpress.XtraSpreadsheet.Internal;
using DevExpress.XtraSpreadsheet.Model;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Core.Native;
using DevExpress.Garsator.Spreadsheet.Internal;
using DevExpress.Garsator.Spreadsheet.Menu.Internal;

namespace DevExpress.Garsator.Spreadsheet.Forms {
	public class ReferenceEditBaseControl : UserControl {
		/// <summary>
		/// Guard.ArgumentNotNull rejects null, and the spreadsheet control and document model are
		/// both reached through this view model.
		/// </summary>
		readonly IReferenceEditViewModel viewModel;
		Panel root;
		Panel visualContainer;
		/// <summary>
		/// Holds the panel a collapsed edit was taken from; it is set on collapse and cleared on
		/// expand, so it is non-null only while an edit is collapsed.
		/// </summary>
		Panel parentContainer;
		CustomDXDialog dialog;

		/// <summary>
		/// These four fields hold the layout values saved by ModifyParameters so RestoreParameters
		/// can put them back; they can hold one edit's values at a time.
		/// </summary>
		Thickness editMargins;
		double editMinWidth;
		double minHeight;
		double height;

		public ReferenceEditBaseControl(IReferenceEditViewModel viewModel) {
			Guard.ArgumentNotNull(viewModel, "viewModel");
			this.viewModel = viewModel;
			SubscribeEvents();
		}
		protected IReferenceEditViewModel ViewModel { get { return viewModel; } }
		protected ISpreadsheetControl SpreadsheetControl { get { return ViewModel.Control; } }
		protected DocumentModel DocumentModel { get { return this.SpreadsheetControl.InnerControl.DocumentModel; } }
		/// <summary>
		/// Derived classes can return false and hook their edits themselves through
		/// SubscribeReferenceEdit.
		/// </summary>
		protected virtual bool AllowSubscribeEventsOnLoaded { get { return true; } }
		protected virtual bool AllowUnsubscribeEventsOnClosed { get { return true; } }

		bool ShowReferenceSelection {
			get { return DocumentModel.ShowReferenceSelection; }
			set { DocumentModel.ShowReferenceSelection = value; }
		}
		void SubscribeEvents() {
			Loaded += OnLoaded;
			IsVisibleChanged += OnVisibleChanged;
		}
		void OnLoaded(object sender, RoutedEventArgs e) {
			if (AllowSubscribeEventsOnLoaded)
				SubscribeReferenceEditEvents();
			// The results are cast with "as", so a missing element or one that is not a Grid
			// leaves the field null, and collapse handling then does nothing.
			root = LayoutHelper.FindElementByName(this, "Root") as Grid;
			visualContainer = LayoutHelper.FindElementByName(this, "PART_Visual") as Grid;
			dialog = LayoutHelper.FindParentObject<CustomDXDialog>(this);
			Window window = Window.GetWindow(this);
			if (window != null) {
				// The handler is a lambda, so it cannot be removed later.
				window.Closed += (s, a) => { OnWindowClosed(); };
			}
		}
		void SubscribeReferenceEditEvents() {
			Action<ReferenceEdit> action = (edit) => { SubscribeReferenceEdit(edit); };
			ForEachReferenceEdit(action);
		}
		protected void UnsubscribeAndDisposeReferenceEditEvents() {
			// Each edit is disposed right after it is unhooked, so the edits must not be used
			// after this runs.
			Action<ReferenceEdit> action = (edit) => { UnsubscribeReferenceEdit(edit); edit.Dispose(); };
			ForEachReferenceEdit(action);
		}
		protected void ForEachReferenceEdit(Action<ReferenceEdit> action) {
			// The enumerator walks all nested visual children, not only direct ones, so edits
			// inside inner panels are found as well.
			VisualTreeEnumerator nestedChildrenEnumerator = new VisualTreeEnumerator(this);
			while (nestedChildrenEnumerator.MoveNext()) {
				ReferenceEdit item = nestedChildrenEnumerator.Current as ReferenceEdit;
				if (item != null)
					action.Invoke(item);
			}
		}
		protected void SubscribeReferenceEdit(ReferenceEdit referenceEdit) {
			referenceEdit.ActivatedChanged += OnReferenceEditActivatedChanged;
			referenceEdit.CollapsedChanged += OnReferenceEditCollapsedChanged;
		}
		protected void UnsubscribeReferenceEdit(ReferenceEdit referenceEdit) {
			referenceEdit.ActivatedChanged -= OnReferenceEditActivatedChanged;
			referenceEdit.CollapsedChanged -= OnReferenceEditCollapsedChanged;
		}
		protected virtual void OnWindowClosed() {
			if (AllowUnsubscribeEventsOnClosed)
				UnsubscribeAndDisposeReferenceEditEvents();
			ShowReferenceSelection = false;
		}
		void OnReferenceEditActivatedChanged(object sender, EventArgs e) {
			ReferenceEdit referenceEdit = sender as ReferenceEdit;
			// The highlight follows the edit's Activated state, and the redraw makes it appear or
			// disappear at once.
			ShowReferenceSelection = referenceEdit.Activated;
			RedrawSpreadsheetControl();
		}
		void RedrawSpreadsheetControl() {
			if (this.SpreadsheetControl.InnerControl.Owner != null)
				this.SpreadsheetControl.InnerControl.Owner.Redraw();
		}
		void OnReferenceEditCollapsedChanged(object sender, CollapsedChangedEventArgs e) {
			ReferenceEdit referenceEdit = sender as ReferenceEdit;
			// Nothing happens until OnLoaded has found Root, PART_Visual and the dialog.
			if (referenceEdit == null || root == null || visualContainer == null || dialog == null) {
				return;
			}
			if (e.IsCollapsed) {
				parentContainer = referenceEdit.Parent as Panel;
				// An edit that does not sit in a Panel is left where it is, and parentContainer
				// stays null, so the later expand is ignored.
				if (parentContainer == null) {
					return;
				}
				// The edit is removed before it is added to Root, because a WPF element can have
				// only one logical parent.
				parentContainer.Children.Remove(referenceEdit);
				ModifyParameters(referenceEdit);
				root.Children.Add(referenceEdit);
				visualContainer.Visibility = Visibility.Collapsed;
				dialog.SetFooterVisibility(Visibility.Collapsed);
			}
			else {
				// An expand with no matching collapse has nothing to restore and is ignored.
				if (parentContainer == null) {
					return;
				}
				root.Children.Remove(referenceEdit);
				RestoreParameters(referenceEdit);
				parentContainer.Children.Add(referenceEdit);
				visualContainer.Visibility = Visibility.Visible;
				dialog.SetFooterVisibility(Visibility.Visible);
				// Clearing the field makes a repeated expand a no-op.
				parentContainer = null;
			}
		}
		/// <summary>
		/// Saves each value before overriding it. For example, if this control is 400 wide, the
		/// edit's MinWidth becomes 400 so it fills the row; Height NaN means auto, so the control
		/// shrinks to fit the single edit.
		/// </summary>
		void ModifyParameters(ReferenceEdit edit) {
			editMargins = edit.Margin;
			edit.Margin = new Thickness(0);
			editMinWidth = edit.MinWidth;
			edit.MinWidth = ActualWidth;
			minHeight = MinHeight;
			MinHeight = 0;
			height = Height;
			Height = double.NaN;
		}
		void RestoreParameters(ReferenceEdit edit) {
			edit.Margin = editMargins;
			edit.MinWidth = editMinWidth;
			MinHeight = minHeight;
			Height = height;
		}
		void OnVisibleChanged(object sender, DependencyPropertyChangedEventArgs e) {
			// Reference edit mode is on exactly while this control is visible, and OnUpdateUI
			// refreshes the command UI so it reflects the new mode.
			DocumentModel.ReferenceEditMode = (bool)e.NewValue;
			this.SpreadsheetControl.InnerControl.OnUpdateUI();
		}
		/// <summary>
		/// This overload uses non-contiguous selection; call the other overload to choose a
		/// different mode.
		/// </summary>
		protected void SetUpReferenceEditor(ReferenceEdit edit, ReferenceEditPositionType posType, string prefix, bool includeSheetName = false, bool suppressActiveSheetChanging = false) {
			SetUpReferenceEditor(edit, posType, prefix, includeSheetName, suppressActiveSheetChanging, ReferenceEditSelectionMode.NonContiguous);
		}
		protected void SetUpReferenceEditor(ReferenceEdit edit, ReferenceEditPositionType posType, string prefix, bool includeSheetName, bool suppressActiveSheetChanging, ReferenceEditSelectionMode selectionMode) {
			edit.PositionType = posType;
			edit.EditValuePrefix = prefix;
			edit.IncludeSheetName = includeSheetName;
			edit.SuppressActiveSheetChanging = suppressActiveSheetChanging;
			edit.Controller.SelectionMode = selectionMode;
		}
	}
}
