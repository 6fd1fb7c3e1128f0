/*
 * Builds a password prompt bound to the given view model, inserting the file name from GetFileName
 * into the label's text, which is used as a format string.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.XtraSpreadsheet.Forms;

namespace DevExpress.Garsator.Spreadsheet.Forms {
    public partial class PasswordRequestControl : UserControl {
        public PasswordRequestControl(PasswordRequestViewModel viewModel) {
            InitializeComponent();
            this.DataContext = viewModel;
            label.Text = string.Format(label.Text, viewModel.GetFileName());
        }
    }
}
