/*
 * Hosts the outline settings form, with its XAML elements bound through DataContext to the given
 * OutlineSettingsViewModel.
 */
using DevExpress.XtraSpreadsheet.Forms;
using System.Windows.Controls;

namespace DevExpress.Garsator.Spreadsheet.Forms {
    public partial class OutlineSettingsControl : UserControl {
        public OutlineSettingsControl(OutlineSettingsViewModel viewModel) {
            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
