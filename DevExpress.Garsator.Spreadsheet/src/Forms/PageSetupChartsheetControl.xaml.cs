/*
 * Hosts a chart-sheet page-setup user control whose constructor only loads its XAML content.
 */
using System.Windows.Controls;

namespace DevExpress.Garsator.Spreadsheet.Forms {
    public partial class PageSetupChartsheetControl : UserControl {
        public PageSetupChartsheetControl() {
            InitializeComponent();
        }
    }
}
