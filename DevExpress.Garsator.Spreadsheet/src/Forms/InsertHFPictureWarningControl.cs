/*
 * Shows a localized warning about header or footer pictures. The user control picks the header or
 * footer caption from its constructor flag and puts it in its text block. The dialog relabels its
 * two stock buttons as Replace and Keep once its template is applied.
 */
namespace DevExpress.Garsator.Spreadsheet.Forms {
	using System.Text;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Controls.Primitives;
	using System.Windows.Markup;
	using System.Windows.Media.Animation;
	using DevExpress.Garsator.Spreadsheet.Internal;
	using DevExpress.Garsator.Spreadsheet.Localization;
	public partial class InsertHFPictureWarningControl : UserControl {
		public InsertHFPictureWarningControl(bool isHeader) {
			InitializeComponent();
			SetupTextBlock(isHeader);
		}
		void SetupTextBlock(bool isHeader) {
			SpreadsheetControlStringId stringId = isHeader ? SpreadsheetControlStringId.Caption_InsertHFPictureWarningHeader : SpreadsheetControlStringId.Caption_InsertHFPictureWarningFooter;
			headerFooterTextBlock.Text = GarsatorSpreadsheetLocalizer.GetString(stringId);
		}
	}
	public class InsertHFPictureWarningDXDialog : CustomDXDialog {
		public InsertHFPictureWarningDXDialog(string title) : base(title) { }
		public override void OnApplyTemplate() {
			base.OnApplyTemplate();
			SetupButton(OkButton, SpreadsheetControlStringId.Caption_ReplaceButton, false);
			SetupButton(CancelButton, SpreadsheetControlStringId.Caption_KeepButton, true);
		}
		/// <summary>
		/// Skips a button the template did not create. Both buttons get IsDefault false, so Enter
		/// triggers neither of them; only the Keep button gets IsCancel, so Escape maps to it.
		/// </summary>
		void SetupButton(Button button, SpreadsheetControlStringId id, bool isCancel) {
			if(button == null) return;
			button.Content = GarsatorSpreadsheetLocalizer.GetString(id);
			button.IsDefault = false;
			button.IsCancel = isCancel;
		}
	}
}
