/*
 * Shows a sort warning dialog whose OK button, once the template is applied, is relabeled with the
 * localized sort caption.
 */
using System.Windows.Controls;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Spreadsheet.Localization;
namespace DevExpress.Garsator.Spreadsheet.Forms {
    public class SortWarningDXDialog : Internal.CustomDXDialog {
        public SortWarningDXDialog(string title) : base(title) { }
        public override void OnApplyTemplate() {
            base.OnApplyTemplate();
            SetupSortButton(OkButton);
        }
        void SetupSortButton(Button button) {
            if (button == null)
                return;
            button.Content = GarsatorSpreadsheetLocalizer.GetString(SpreadsheetControlStringId.Caption_SortButton);
            // Clearing IsDefault and IsCancel stops Enter and Escape from activating the sort
            // button, so sorting needs an explicit click.
            button.IsDefault = false;
            button.IsCancel = false;
        }
    }
}
