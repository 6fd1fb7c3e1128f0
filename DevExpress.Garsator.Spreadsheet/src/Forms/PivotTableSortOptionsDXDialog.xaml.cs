/*
 * Shows the chartsheet protection form by making the given view model the data context of the XAML
 * bindings in this user control.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Garsator.Core;
using DevExpress.XtraSpreadsheet.Forms;
namespace DevExpress.Garsator.Spreadsheet.Forms {
    public partial class ProtectChartsheetControl : UserControl {
        public ProtectChartsheetControl(ProtectChartsheetViewModel viewModel) {
            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
