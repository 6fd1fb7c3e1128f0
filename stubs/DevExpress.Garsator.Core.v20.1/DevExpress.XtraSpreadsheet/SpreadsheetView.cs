// Stand-in for the control suite's spreadsheet view (absent framework).
namespace DevExpress.XtraSpreadsheet {
    public abstract class SpreadsheetView {
    }
}
