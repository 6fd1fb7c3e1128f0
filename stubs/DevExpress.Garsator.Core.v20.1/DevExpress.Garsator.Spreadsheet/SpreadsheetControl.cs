// Stand-in for the control suite's spreadsheet control (absent framework).
namespace DevExpress.Garsator.Spreadsheet {
    public class SpreadsheetControl : System.Windows.Controls.Control {
        public void ShowHeaderFooterForm(DevExpress.XtraSpreadsheet.Forms.HeaderFooterViewModel viewModel) {
        }
    }
}
