/*
 * Validates the decimal-places editor to the range 0 to 30 and shows a localized out-of-range
 * message otherwise. ValidateDecimalPlaces runs the editor's validation, which calls
 * OnDecimalPlacesValidate.
 */
using System.Windows.Controls;
using System.Windows.Markup;
using DevExpress.Garsator.Editors;
using DevExpress.XtraSpreadsheet.Localization;

namespace DevExpress.Garsator.Spreadsheet.Forms {
    public partial class FormatNumberDecimalControl : UserControl {
        public FormatNumberDecimalControl() {
            InitializeComponent();
        }
        public bool ValidateDecimalPlaces() {
            return edtDecimalPlaces.DoValidate();
        }
        void OnDecimalPlacesValidate(object sender, ValidationEventArgs e) {
            int places;
            double minValue = 0;
            double maxValue = 30;
            // A null value is accepted without checking.
            if (e.Value == null) return;
            // Text that does not parse leaves places at 0, which lies inside the range.
            int.TryParse(e.Value.ToString(), out places);
            // For example, 31 fails and the message is filled with 0 and 30.
            if (places < minValue || places > maxValue) {
                e.IsValid = false;
                e.SetError(string.Format(XtraSpreadsheetLocalizer.GetString(XtraSpreadsheetStringId.RangeOutsideAllowableBoundaries), minValue, maxValue));
            }
        }
    }
}
