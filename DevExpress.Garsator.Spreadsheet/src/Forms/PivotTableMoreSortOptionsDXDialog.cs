/*
 * Shows the more-sort-options form as a modeless dialog with two buttons. When it closes, it shows
 * the view model's SortOptionsForm again, so the sort options form comes back after this one.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Utils;
using DevExpress.XtraSpreadsheet.CommandLayout;
using DevExpress.XtraSpreadsheet.Forms;
using DevExpress.XtraSpreadsheet.Localization;
using DevExpress.Garsator.Editors;
using DevExpress.Garsator.Spreadsheet.GraphicsDrawing.Themes;
using DevExpress.Garsator.Spreadsheet.Internal;
using DevExpress.Garsator.Spreadsheet.Localization;

namespace DevExpress.Garsator.Spreadsheet.Forms {
    public class PivotTableMoreSortOptionsDXDialog : ModelessDXDialog {
        PivotTableMoreSortOptionsViewModel viewModel;
        public PivotTableMoreSortOptionsDXDialog(string title, PivotTableMoreSortOptionsViewModel viewModel) : base(title) {
            this.viewModel = viewModel;
        }
        void SubscribeEvents() {
            this.Closed += OnPivotTableMoreSortOptionsDialogClosed;
        }
        protected override void ApplyDialogButtonProperty() {
            base.ApplyDialogButtonProperty();
            SetButtonVisibilities(true, true, false, false, false);
        }
        public override void OnApplyTemplate() {
            base.OnApplyTemplate();
            // The Closed handler is attached when the template is applied, not in the constructor.
            SubscribeEvents();
        }
        void OnPivotTableMoreSortOptionsDialogClosed(object sender, EventArgs e) {
            viewModel.SortOptionsForm.Show();
        }
    }
}
