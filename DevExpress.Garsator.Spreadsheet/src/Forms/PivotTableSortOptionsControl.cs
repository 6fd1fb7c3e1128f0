/*
 * Provides the sort options panel, whose child controls get their values from the view model set
 * as DataContext, with no event handling in code.
 */
using System.Windows.Controls;
using DevExpress.XtraSpreadsheet.Forms;

namespace DevExpress.Garsator.Spreadsheet.Forms {
    public partial class PivotTableSortOptionsControl : UserControl {
        PivotTableSortOptionsViewModel viewModel;

        public PivotTableSortOptionsControl(PivotTableSortOptionsViewModel viewModel) {
            InitializeComponent();
            DataContext = viewModel;
            this.viewModel = viewModel;
        }
    }
}
