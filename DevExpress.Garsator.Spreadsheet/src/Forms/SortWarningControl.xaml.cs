/*
 * Shows the sort warning options and tells the caller whether to widen the selection, read from
 * the selector.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Spreadsheet.Localization;
namespace DevExpress.Garsator.Spreadsheet.Forms {
    public partial class SortWarningControl : UserControl {
        public SortWarningControl() {
            InitializeComponent();
        }
        /// <summary>
        /// Only index 0 counts as expanding the selection. Any other index, including -1 when
        /// nothing is selected, gives false.
        /// </summary>
        public bool ExpandSelection { get { return edtSelector.SelectedIndex == 0; } }
    }
}
