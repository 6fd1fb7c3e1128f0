/*
 * Edits a protected range through a ProtectedRangeViewModel, which is kept in a field for the
 * button handlers. The constructor points the reference editor at the view model's spreadsheet
 * control, and focus moves to the title box once the control has loaded.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using DevExpress.XtraSpreadsheet.Forms;
using DevExpress.XtraSpreadsheet.Model;
using DevExpress.Garsator.Spreadsheet.Internal;

namespace DevExpress.Garsator.Spreadsheet.Forms {
	public partial class ProtectRangeControl : ReferenceEditBaseControl {
		readonly ProtectedRangeViewModel viewModel;
		public ProtectRangeControl(ProtectedRangeViewModel viewModel)
			: base(viewModel) {
			InitializeComponent();
			this.viewModel = viewModel;
			DataContext = viewModel;
			edtReference.SpreadsheetControl = viewModel.Control;
			SetUpReferenceEditor(edtReference, ReferenceEditPositionType.SelectionListClosed, "=", false, true);
			Loaded += OnLoaded;
		}
		void OnLoaded(object sender, System.Windows.RoutedEventArgs e) {
			edtTitle.Focus();
		}
		/// <summary>
		/// Empties the password and flags it as changed, then focuses the password box so a new one
		/// can be typed.
		/// </summary>
		void btnSetPassword_Click(object sender, RoutedEventArgs e) {
			viewModel.Password = String.Empty;
			viewModel.HasPassword = false;
			viewModel.PasswordChanged = true;
			edtPassword.Focus();
		}
		void btnPermissions_Click(object sender, RoutedEventArgs e) {
			viewModel.EditPermissions();
		}
	}
}
