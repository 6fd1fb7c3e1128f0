/*
 * Loads the row-height form markup and binds it to the given RowHeightViewModel.
 */
using System.Windows.Controls;
using DevExpress.XtraSpreadsheet.Forms;

namespace DevExpress.Garsator.Spreadsheet.Forms {
	public partial class RowHeightControl : UserControl {
		public RowHeightControl(RowHeightViewModel viewModel) {
			InitializeComponent();
			this.DataContext = viewModel;
		}
	}
}
