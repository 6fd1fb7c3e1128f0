/*
 * Shows the "between" rule dialog. It has two reference editors, one for the low value and one for
 * the high value. Both are attached to the view model's spreadsheet control and set up with
 * identical arguments. The style editor is sized from the view model's Styles.
 */
using System.Windows;
using DevExpress.Office.Internal;
using DevExpress.Garsator.Spreadsheet.Forms;
using DevExpress.XtraSpreadsheet.Forms;

namespace DevExpress.Garsator.Spreadsheet.Forms {
    public partial class ConditionalFormattingBetweenRuleControl : ReferenceEditBaseControl {
        public ConditionalFormattingBetweenRuleControl(ConditionalFormattingBetweenRuleViewModel viewModel) : base(viewModel) {
            InitializeComponent();
            this.DataContext = viewModel;
            WidthMeasurer.SetDesiredWidth(this.edtStyle, viewModel.Styles);
            this.edtLowValue.SpreadsheetControl = viewModel.Control;
            SetUpReferenceEditor(this.edtLowValue, DevExpress.XtraSpreadsheet.Model.ReferenceEditPositionType.Center, "=", false, false);
            this.edtHighValue.SpreadsheetControl = viewModel.Control;
            SetUpReferenceEditor(this.edtHighValue, DevExpress.XtraSpreadsheet.Model.ReferenceEditPositionType.Center, "=", false, false);
            // Focus waits for Loaded because an element not yet in a loaded visual tree cannot
            // take keyboard focus.
            this.Loaded += OnLoaded;
        }
        void OnLoaded(object sender, RoutedEventArgs e) {
            this.edtLowValue.Focus();
        }
    }
}
