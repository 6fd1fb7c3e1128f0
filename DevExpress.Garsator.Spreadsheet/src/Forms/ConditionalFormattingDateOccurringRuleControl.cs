/*
 * Shows the date occurring rule dialog. The view model is the data context, and both the condition
 * and style editors are sized through WidthMeasurer from the view model's Conditions and Styles.
 */
using System.Windows.Controls;
using DevExpress.Office.Internal;
using DevExpress.XtraSpreadsheet.Forms;

namespace DevExpress.Garsator.Spreadsheet.Forms {
    public partial class ConditionalFormattingDateOccurringRuleControl : UserControl {
        public ConditionalFormattingDateOccurringRuleControl(ConditionalFormattingDateOccurringRuleViewModel viewModel) {
            InitializeComponent();
            this.DataContext = viewModel;
            WidthMeasurer.SetDesiredWidth(this.edtCondition, viewModel.Conditions);
            WidthMeasurer.SetDesiredWidth(this.edtStyle, viewModel.Styles);
        }
    }
}
