/*
 * Shows the negative value and axis settings for a data bar rule. When the control unloads, it
 * shows the data bar form held by its view model.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.XtraSpreadsheet.Forms;

namespace DevExpress.Garsator.Spreadsheet.Forms {
    public partial class ConditionalFormattingDataBarNegativeValueAndAxisControl : UserControl {
        public ConditionalFormattingDataBarNegativeValueAndAxisControl(ConditionalFormattingDataBarNegativeValueAndAxisViewModel viewModel) {
            InitializeComponent();
            this.DataContext = viewModel;
        }
        /// <summary>
        /// The view model is read back from DataContext, so DataContext must still hold that view
        /// model when this runs.
        /// </summary>
        void OnNegativeValueAndAxisControlUnloaded(object sender, RoutedEventArgs e) {
            (this.DataContext as ConditionalFormattingDataBarNegativeValueAndAxisViewModel).ConditionalFormattingDataBarForm.Show();
        }
    }
}
