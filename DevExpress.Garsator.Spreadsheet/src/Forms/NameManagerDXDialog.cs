/*
 * Name manager dialog built on a modeless OK/Cancel dialog. It overrides button visibility after
 * the base setup and relabels Cancel with a localized close caption.
 */
using System.Windows.Controls;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Spreadsheet.Internal;
using DevExpress.Garsator.Spreadsheet.Localization;
namespace DevExpress.Garsator.Spreadsheet.Forms {
	public class NameManagerDXDialog : ModelessDXDialog {
		public NameManagerDXDialog(string title) : base(title, DialogButtons.OkCancel) { }
		protected override void ApplyDialogButtonProperty() {
			base.ApplyDialogButtonProperty();
			this.SetButtonVisibilities(false, true, false, false, false);
		}
		public override void OnApplyTemplate() {
			base.OnApplyTemplate();
			// Relabelling waits for OnApplyTemplate because template parts such as CancelButton
			// exist only after the template is applied.
			this.SetupCancelButton(this.CancelButton, SpreadsheetControlStringId.Caption_NameManagerFormCloseButton);
		}
		void SetupCancelButton(Button button, SpreadsheetControlStringId stringId) {
			// If the template supplies no Cancel button, nothing is relabelled.
			if(button == null)
				return;
			button.Content = GarsatorSpreadsheetLocalizer.GetString(stringId);
		}
	}
}
