/*
 * Hosts a user control whose constructor only loads its XAML-defined content, with no further
 * logic here.
 */
using System.Windows.Controls;

namespace DevExpress.Garsator.Spreadsheet.Forms {
    public partial class FormulaDetermineWhichCellsFormatControl : UserControl {
        public FormulaDetermineWhichCellsFormatControl() {
            InitializeComponent();
        }
    }
}
