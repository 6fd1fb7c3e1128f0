/*
 * Dialog shell for the pivot calculated field and item forms: it narrows the visible dialog
 * buttons and, once its template is applied, relabels the cancel button with a localized caption.
 */
using System.Text;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Garsator.Spreadsheet.Internal;
using DevExpress.Garsator.Spreadsheet.Localization;

namespace DevExpress.Garsator.Spreadsheet.Forms {
	public class PivotCalculatedFieldAndItemDXDialog : CustomDXDialog {
		public PivotCalculatedFieldAndItemDXDialog(string title)
			: base(title) {
		}
		protected override void ApplyDialogButtonProperty() {
			base.ApplyDialogButtonProperty();
			// Called after the base method so these flags replace its settings; only the first two
			// of five are true.
			SetButtonVisibilities(true, true, false, false, false);
		}
		public override void OnApplyTemplate() {
			base.OnApplyTemplate();
			// The template must already be applied for CancelButton to exist; a template without
			// it leaves the caption unchanged.
			SetupCancelButton(CancelButton, SpreadsheetControlStringId.Caption_NameManagerFormCloseButton);
		}
		void SetupCancelButton(Button button, SpreadsheetControlStringId stringId) {
			if (button == null)
				return;
			button.Content = GarsatorSpreadsheetLocalizer.GetString(stringId);
		}
	}
}
