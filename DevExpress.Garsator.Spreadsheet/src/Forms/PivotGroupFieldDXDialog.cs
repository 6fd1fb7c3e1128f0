/*
 * Shows the grouping dialog for a pivot field with two buttons. When the field is grouped by date,
 * the OK button's IsEnabled follows IsAnyTimeTypeSelected, which PivotTableGroupFieldControl sets
 * from its time-type list, so OK stays disabled until at least one time unit is picked.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Utils;
using DevExpress.Garsator.Editors;
using DevExpress.Garsator.Spreadsheet.GraphicsDrawing.Themes;
using DevExpress.Garsator.Spreadsheet.Internal;
using DevExpress.Garsator.Spreadsheet.Localization;
using DevExpress.XtraSpreadsheet.CommandLayout;
using DevExpress.XtraSpreadsheet.Forms;
using DevExpress.XtraSpreadsheet.Localization;
using DevExpress.XtraSpreadsheet.Model;

namespace DevExpress.Garsator.Spreadsheet.Forms {
    public class PivotGroupFieldDXDialog : CustomDXDialog {
        PivotTableGroupFieldViewModel viewModel;
        public PivotGroupFieldDXDialog(string title, PivotTableGroupFieldViewModel viewModel) : base(title) {
            this.viewModel = viewModel;
        }
        protected override void ApplyDialogButtonProperty() {
            base.ApplyDialogButtonProperty();
            SetButtonVisibilities(true, true, false, false, false);
        }
        public override void OnApplyTemplate() {
            base.OnApplyTemplate();
            // Numeric grouping has no time-type list, so OK's enabled state is left as the base
            // dialog sets it.
            if(viewModel.IsGroupByDate) {
                System.Windows.Data.Binding binding = new System.Windows.Data.Binding();
                binding.Source = viewModel;
                binding.Path = new PropertyPath("IsAnyTimeTypeSelected");
                OkButton.SetBinding(Button.IsEnabledProperty, binding);
            }
        }
    }
}
