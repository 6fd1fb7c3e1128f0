/*
 * Turns a modeless OK/Cancel dialog into one whose OK button works as a repeatable Insert action.
 * Clicking OK raises InsertButtonClick and leaves the dialog open, while Cancel goes through the
 * base handling. After the template is applied, OK gets a localized caption and loses its default
 * and cancel roles.
 */
namespace DevExpress.Garsator.Spreadsheet.Forms {
	using System;
	using System.Text;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Controls.Primitives;
	using System.Windows.Media.Animation;
	using DevExpress.XtraSpreadsheet.Forms;
	using DevExpress.Garsator.Spreadsheet.Internal;
	using DevExpress.Garsator.Core;
	using DevExpress.Garsator.Spreadsheet.Localization;
	public class InsertSymbolDXDialog : ModelessDXDialog {
		/// <summary>
		/// Backing delegate for the explicit add and remove accessors of InsertButtonClick.
		/// </summary>
		EventHandler onInsertButtonClick;
		public InsertSymbolDXDialog(string title) : base(title, DialogButtons.OkCancel) {
		}
		Button InsertButton { get { return OkButton; } }
		public event EventHandler InsertButtonClick { add { onInsertButtonClick += value; } remove { onInsertButtonClick -= value; } }
		void RaiseInsertButtonClick() {
			if(onInsertButtonClick != null)
				onInsertButtonClick(this, EventArgs.Empty);
		}
		/// <summary>
		/// The button takes focus before subscribers run. Returning early skips the base handling,
		/// so OK never completes the dialog here. If the template has no OK button, the base
		/// handling applies instead.
		/// </summary>
		protected override void OnButtonClick(Boolean? result, MessageBoxResult messageBoxResult) {
			if(messageBoxResult == MessageBoxResult.OK && InsertButton != null) {
				InsertButton.Focus();
				RaiseInsertButtonClick();
				return;
			}
			base.OnButtonClick(result, messageBoxResult);
		}
		public override void OnApplyTemplate() {
			base.OnApplyTemplate();
			SetupInsertButton(InsertButton, SpreadsheetControlStringId.Caption_InsertSymbolFormFindButton);
		}
		void SetupInsertButton(Button button, SpreadsheetControlStringId stringId) {
			if(button == null)
				return;
			button.Content = GarsatorSpreadsheetLocalizer.GetString(stringId);
			button.IsDefault = false;
			button.IsCancel = false;
		}
	}
}
