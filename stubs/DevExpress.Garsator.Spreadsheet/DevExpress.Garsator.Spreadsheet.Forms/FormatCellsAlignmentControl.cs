// Stand-in for the missing XAML half of the format cells dialog's alignment page (InitializeComponent and the named editors); absent from the part.
using System.Windows.Controls;
using DevExpress.Garsator.Editors;

namespace DevExpress.Garsator.Spreadsheet.Forms {
    public partial class FormatCellsAlignmentControl {
        internal ComboBoxEdit horizontalBoxEdit;
        internal ComboBoxEdit verticalBoxEdit;
        internal ComboBoxEdit edtTextDirections;
        internal SpinEdit edtTextRotation;
        internal SpinEdit edtIndent;
        internal TextBlock previewTextBlock;
        public void InitializeComponent() {
        }
    }
}
