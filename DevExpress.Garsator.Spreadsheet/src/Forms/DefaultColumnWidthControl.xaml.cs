/*
 * Shows the default column width form by making the supplied view model the data context of this
 * user control's XAML bindings.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Garsator.Core;
using DevExpress.XtraSpreadsheet.Forms;
namespace DevExpress.Garsator.Spreadsheet.Forms {
    public partial class DefaultColumnWidthControl : UserControl {
        public DefaultColumnWidthControl(DefaultColumnWidthViewModel viewModel) {
            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
