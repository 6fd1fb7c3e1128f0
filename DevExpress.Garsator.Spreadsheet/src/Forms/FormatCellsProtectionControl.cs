/*
 * Hosts the protection page; all its behavior comes from its markup.
 */
using System.Windows.Controls;

namespace DevExpress.Garsator.Spreadsheet.Forms {
    public partial class FormatCellsProtectionControl : UserControl {
        public FormatCellsProtectionControl() {
            InitializeComponent();
        }
    }
}
