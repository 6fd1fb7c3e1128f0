/*
 * Loads the sheet-protection form markup and binds it to the given ProtectSheetViewModel through
 * its data context.
 */
using System.Windows.Controls;
using DevExpress.Garsator.Editors;
using DevExpress.XtraSpreadsheet.Forms;

namespace DevExpress.Garsator.Spreadsheet.Forms {
	public partial class ProtectSheetControl : UserControl {
		public ProtectSheetControl(ProtectSheetViewModel viewModel) {
			InitializeComponent();
			this.DataContext = viewModel;
		}
	}
}
