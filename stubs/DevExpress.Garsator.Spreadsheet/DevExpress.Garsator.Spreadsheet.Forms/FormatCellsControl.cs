// Stand-in for the missing XAML half of the format cells dialog (InitializeComponent, the tabs and the child pages); absent from the part.
using System.Windows.Controls;

namespace DevExpress.Garsator.Spreadsheet.Forms {
    public partial class FormatCellsControl {
        internal FormatCellsAlignmentControl formatCellsAlignmentControl;
        internal FormatCellsFillControl formatCellsFillControl;
        internal FormatCellsNumberControl formatCellsNumberControl;
        internal TabItem tabAlignment;
        internal TabItem tabFont;
        internal TabItem tabBorder;
        internal TabItem tabFill;
        internal TabItem tabProtection;
        public void InitializeComponent() {
        }
    }
}
