// Stand-in for the control suite's print content setting (absent framework).
namespace DevExpress.XtraSpreadsheet {
    public enum SpreadsheetPrintContent {
        Default
    }
}
