// Stand-in for the control suite's spreadsheet control (absent framework).
namespace DevExpress.Garsator.Spreadsheet {
    public class SpreadsheetControl : System.Windows.Controls.Control {
    }
}
