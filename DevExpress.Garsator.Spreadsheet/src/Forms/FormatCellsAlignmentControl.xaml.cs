/*
 * Code-behind for the alignment page of the format-cells dialog. It sizes its combo boxes from the
 * view model's lists, validates the indent and text-rotation editors, and turns the preview text
 * to match the entered rotation, while ValidateEditors lets the parent run both checks.
 */
using System;
using System.Windows.Controls;
using DevExpress.Office.Internal;
using DevExpress.Utils;
using DevExpress.Garsator.Editors;
using DevExpress.Garsator.Spreadsheet.Internal;
using DevExpress.XtraSpreadsheet.Forms;
using DevExpress.XtraSpreadsheet.Localization;

namespace DevExpress.Garsator.Spreadsheet.Forms {
    public partial class FormatCellsAlignmentControl : UserControl {
        public FormatCellsAlignmentControl() {
            InitializeComponent();
        }
        /// <summary>
        /// Both alignment boxes are measured in one call with their two item lists, and the
        /// text-direction box is measured separately.
        /// </summary>
        public void MeasureComboBoxes(FormatCellsViewModel viewModel) {
            WidthMeasurer.SetDesiredWidth(horizontalBoxEdit, verticalBoxEdit, viewModel.HorizontalAlignments, viewModel.VerticalAlignments);
            WidthMeasurer.SetDesiredWidth(edtTextDirections, viewModel.TextDirections);
        }
        public bool ValidateEditors() {
            // The && short-circuits, so when rotation fails the indent editor is not validated in
            // this call.
            return (edtTextRotation.DoValidate() && edtIndent.DoValidate());
        }
        private void OnIndentValidate(object sender, ValidationEventArgs e) {
            int value;
            double minValue = 0d;
            double maxValue = 250d;
            if (e.Value == null)
                return;
            // If parsing fails, value stays 0, which lies inside 0..250 and passes the range
            // check.
            Int32.TryParse(e.Value.ToString(), out value);
            if (value < minValue || value > maxValue) {
                e.IsValid = false;
                e.SetError(String.Format(XtraSpreadsheetLocalizer.GetString(XtraSpreadsheetStringId.MsgErrorInvalidValue), minValue, maxValue));
            }
        }

        private void OnTextRotationValidate(object sender, ValidationEventArgs e) {
            int value;
            double minValue = -90d;
            double maxValue = 90d;
            if (e.Value == null)
                return;
            Int32.TryParse(e.Value.ToString(), out value);
            // Out-of-range entries fail validation but still move the preview to the nearest
            // limit, negated like valid values: 120 shows as -90, the same as an entry of 90.
            if (value > maxValue) {
                previewTextBlock.LayoutTransform.SetCurrentValue(System.Windows.Media.RotateTransform.AngleProperty, minValue);
                e.IsValid = false;
                e.SetError(String.Format(XtraSpreadsheetLocalizer.GetString(XtraSpreadsheetStringId.MsgErrorInvalidValue), minValue, maxValue));
            }
            else if (value < minValue) {
                previewTextBlock.LayoutTransform.SetCurrentValue(System.Windows.Media.RotateTransform.AngleProperty, maxValue);
                e.IsValid = false;
                e.SetError(String.Format(XtraSpreadsheetLocalizer.GetString(XtraSpreadsheetStringId.MsgErrorInvalidValue), minValue, maxValue));
            }
            else
                previewTextBlock.LayoutTransform.SetCurrentValue(System.Windows.Media.RotateTransform.AngleProperty, -(double)value);
        }
    }
}
