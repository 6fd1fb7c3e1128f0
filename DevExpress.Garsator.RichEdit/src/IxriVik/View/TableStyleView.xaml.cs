/*
 * Code-behind for a dialog window whose layout comes from its XAML markup.
 */
using DevExpress.Garsator.Core;
namespace DevExpress.IxriVik.View {
    public partial class TableStyleView : DXDialogWindow {
        public TableStyleView() {
            InitializeComponent();
        }
    }
}
