/*
 * Shows the average rule dialog, binding the view model as data context and sizing the style
 * editor from the view model's Styles.
 */
using System.Windows.Controls;
using DevExpress.Office.Internal;
using DevExpress.XtraSpreadsheet.Forms;

namespace DevExpress.Garsator.Spreadsheet.Forms {
    public partial class ConditionalFormattingAverageRuleControl : UserControl {
        public ConditionalFormattingAverageRuleControl(ConditionalFormattingAverageRuleViewModel viewModel) {
            InitializeComponent();
            this.DataContext = viewModel;
            WidthMeasurer.SetDesiredWidth(this.edtStyle, viewModel.Styles);
        }
    }
}
