/*
 * Loads the workbook-protection form markup and binds it to the given ProtectWorkbookViewModel
 * through its data context.
 */
using System.Windows.Controls;
using DevExpress.XtraSpreadsheet.Forms;
using DevExpress.Garsator.Editors;

namespace DevExpress.Garsator.Spreadsheet.Forms {
	public partial class ProtectWorkbookControl : UserControl {
		public ProtectWorkbookControl(ProtectWorkbookViewModel viewModel) {
			InitializeComponent();
			this.DataContext = viewModel;
		}
	}
}
