/*
 * Provides dialog base classes for spreadsheet forms. CustomDXDialog keeps DialogResult in the
 * window's own property when modal and in a private field when not. With a custom footer, it swaps
 * the template footer for a bare grid once the template is applied, and InitializeButtons fills
 * that grid later. ModelessDXDialog runs without modality and opens only through Show. It records
 * on each key press whether focus lies under a collapsed ReferenceEdit, and the next button click
 * then refocuses that edit instead of closing.
 */
namespace DevExpress.Garsator.Spreadsheet.Internal {
	using System;
	using System.ComponentModel;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Input;
	using DevExpress.Garsator.Core;
	using DevExpress.Garsator.Core.Native;
	using DevExpress.Garsator.Spreadsheet.Automation;

	public class CustomDXDialog : DXDialog {
		Nullable<bool> dialogResult;
		Grid footerGrid;
		public CustomDXDialog(string title)
			: base(title) {
			Loaded += OnLoaded;
		}
		public CustomDXDialog(string title, DialogButtons dialogButtons) : base(title, dialogButtons) {
			Loaded += OnLoaded;
		}
		public virtual bool IsModal { get { return true; } }
		public virtual bool HasCustomFooter { get { return false; } }
		public Nullable<bool> DialogResult {
			// Modal dialogs use the base window result; a non-modal one reads and writes the
			// field, so getter and setter stay consistent with whatever IsModal a subclass
			// reports.
			get { return IsModal ? base.DialogResult : dialogResult; }
			set { if (IsModal) base.DialogResult = value; else dialogResult = value; }
		}
		void OnLoaded(object sender, RoutedEventArgs e) {
			// Once loaded, registers the template's close button part for automation with a
			// caption id.
			AutomationHelper.SetupUIElement(this, "PART_CloseButton", SpreadsheetControlStringId.Caption_NameManagerFormCloseButton);
		}
		internal void SetFooterVisibility(Visibility visibility) {
			// footerGrid is built by InitializeFooter, so with a custom footer this must run after
			// the template has been applied.
			if (HasCustomFooter)
				footerGrid.Visibility = visibility;
			else
				Footer.Visibility = visibility;
		}
		public override void OnApplyTemplate() {
			base.OnApplyTemplate();
			// Footer is reachable only after the base template is applied, so the footer swap
			// follows it.
			InitializeFooter();
		}
		void InitializeFooter() {
			if (HasCustomFooter) {
				// Empties the template footer, removes it from its parent grid and puts a new grid
				// with a 12-unit margin in row 1 of that parent, ready for InitializeButtons.
				Grid dialogGrid = Footer.Parent as Grid;
				Footer.Children.Clear();
				dialogGrid.Children.Remove(Footer);
				footerGrid = new Grid();
				footerGrid.Margin = new Thickness(12d);
				footerGrid.SetValue(Grid.RowProperty, 1);
				if (!dialogGrid.Children.Contains(footerGrid))
					dialogGrid.Children.Add(footerGrid);
			}
		}  
		protected void InitializeButtons(Button button) {
			// Without a custom footer, or before the template built footerGrid, the button is
			// ignored; otherwise it sits left-aligned and OK and Cancel share the same cell in a
			// right-aligned horizontal panel.
			if (!HasCustomFooter || footerGrid == null) return;
			button.HorizontalAlignment = HorizontalAlignment.Left;
			button.Margin = new Thickness(0);
			StackPanel grid = new StackPanel();
			grid.Orientation = Orientation.Horizontal;
			grid.HorizontalAlignment = HorizontalAlignment.Right;
			grid.Children.Add(OkButton);
			grid.Children.Add(CancelButton);
			footerGrid.Children.Add(button);
			footerGrid.Children.Add(grid);
		}
    }
	public class ModelessDXDialog : CustomDXDialog {
		/// <summary>
		/// Set on each key press: true when focus lies under a ReferenceEdit whose controller is
		/// collapsed.
		/// </summary>
		bool holdDialogOpen;
		ReferenceEdit activeReferenceEdit;
		public ModelessDXDialog(string title)
			: base(title) {
		}
		public ModelessDXDialog(string title,DialogButtons dialogButtons)
			: base(title,dialogButtons) {
		}
		public override bool IsModal { get { return false; } }

		public void Show() {
			base.Show();
		}
		/// <summary>
		/// Hides the base ShowDialog; this dialog can only be opened with Show.
		/// </summary>
		public new MessageBoxResult ShowDialog(MessageBoxButton button) {
			throw new NotSupportedException();
		}
		protected override void OnPreviewKeyDown(KeyEventArgs e) {
			// Runs before the key reaches the focused control, so a following button click reads
			// the state of the edit that had focus.
			IInputElement focusedElement = FocusManager.GetFocusedElement(this);
			activeReferenceEdit = GetReferenceEdit(focusedElement as FrameworkElement);
			holdDialogOpen = false;
			if (activeReferenceEdit == null) return;
			holdDialogOpen = activeReferenceEdit.Controller.IsCollapsed;
		}
		ReferenceEdit GetReferenceEdit(FrameworkElement element) {
			// Returns the nearest ReferenceEdit among the element's visual ancestors, or null when
			// there is none.
			foreach (DependencyObject item in element.VisualParents(false)) {
				ReferenceEdit edit = item as ReferenceEdit;
				if (edit != null)
					return edit;
			}
			return null;
		}
		protected override void OnButtonClick(bool? result, MessageBoxResult messageBoxResult) {
			// A collapsed reference edit keeps the dialog open: focus goes back to the edit and
			// the flag is cleared so the next click acts normally.
			if (holdDialogOpen) {
				activeReferenceEdit.SetReferenceEditFocus();
				holdDialogOpen = false;
				return;
			}
			DialogResult = result;
			Close();
		}
		protected override void OnClose() {
			// Any close through this path records a false result before the base handling.
			DialogResult = false;
			base.OnClose();
		}
		protected override void OnClosing(CancelEventArgs e) {
			base.OnClosing(e);
			// When closing isn't cancelled, the owner window is activated again.
			if (!e.Cancel && Owner != null) {
				Owner.Activate();
			}
		}
	}
}
