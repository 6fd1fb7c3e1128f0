/*
 * Shows the column width dialog, with the supplied view model as the data context for all of its
 * bindings.
 */
using System.Windows.Controls;
using DevExpress.XtraSpreadsheet.Forms;

namespace DevExpress.Garsator.Spreadsheet.Forms {
    public partial class ColumnWidthControl : UserControl {
        public ColumnWidthControl(ColumnWidthViewModel viewModel) {
            InitializeComponent();
            this.DataContext = viewModel;
        }
    }
}
