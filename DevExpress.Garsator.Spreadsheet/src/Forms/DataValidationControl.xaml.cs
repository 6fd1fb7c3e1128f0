/*
 * Hosts the data validation form on the reference-edit base control, using the view model as both
 * base argument and data context. The constructor first calls PrepareDateTimeFormulas on the view
 * model. It then attaches both formula editors to the model's spreadsheet control and swaps in SVG
 * icons when the control allows them. The apply-to-all-cells checkbox forwards its checked state
 * to the view model's selection.
 */
using System;
using DevExpress.Office.Extensions;
using DevExpress.Garsator.Editors;
using DevExpress.Garsator.Spreadsheet.Menu.Internal;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraSpreadsheet.Forms;
using DevExpress.XtraSpreadsheet.Model;
namespace DevExpress.Garsator.Spreadsheet.Forms {
    public partial class DataValidationControl : ReferenceEditBaseControl {
        DataValidationViewModel viewModel;
        public DataValidationControl(DataValidationViewModel viewModel) : base(viewModel) {
            InitializeComponent();
            DataContext = viewModel;
            this.viewModel = viewModel;
            viewModel.PrepareDateTimeFormulas();
            InitializeReferenceEditor(edtFormula1, viewModel.Control);
            InitializeReferenceEditor(edtFormula2, viewModel.Control);
            SetSvgImagesToImageControls();
        }
        /// <summary>
        /// Both formula editors get the same setup: the shared spreadsheet control, the
        /// DataValidation position type and "=" as the leading text argument.
        /// </summary>
        void InitializeReferenceEditor(Internal.ReferenceEdit edit, ISpreadsheetControl control) {
            edit.SpreadsheetControl = control;
            SetUpReferenceEditor(edit, ReferenceEditPositionType.DataValidation, "=", false, false);
        }
        void chkApplyToAllCells_OnCheckedChanged(object sender, EventArgs e) {
            // IsChecked is nullable, and a null state leaves the view model's selection unchanged.
            bool? applyToAllCells = ((CheckEdit)sender).IsChecked;
            if (applyToAllCells != null)
                viewModel.SetSelection(applyToAllCells.Value);
        }
        void SetSvgImagesToImageControls() {
            // The control is passed to the SVG check with an "as" cast. When the check fails, the
            // three icons keep whatever sources they already have.
            if (MenuItemHelper.AllowUseSvgImages(viewModel.Control as SpreadsheetControl)) {
                iconStop.Source = DataValidationImages.GetSvgErrorImage().ToImageSource();
                iconWarning.Source = DataValidationImages.GetSvgWarningImage().ToImageSource();
                iconInfo.Source = DataValidationImages.GetSvgInfoImage().ToImageSource();
            }
        }
    }
}
