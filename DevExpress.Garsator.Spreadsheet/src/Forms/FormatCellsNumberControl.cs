/*
 * Hosts the number-format page and passes validation through to its decimal-places editor, so the
 * dialog can check it before applying.
 */
using System.Windows.Controls;
using System.Windows.Markup;
using DevExpress.Garsator.Editors;

namespace DevExpress.Garsator.Spreadsheet.Forms {
    public partial class FormatCellsNumberControl : UserControl {
        public FormatCellsNumberControl() {
            InitializeComponent();
        }
        public bool ValidateEditors() {
            return formatNumberDecimalControl.ValidateDecimalPlaces();
        }
    }
}
