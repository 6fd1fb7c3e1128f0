// Stand-in for the control suite's spreadsheet engine options (absent framework).
namespace DevExpress.XtraSpreadsheet {
    public class SpreadsheetPrintOptions : SpreadsheetNotificationOptions {
        public SpreadsheetPrintContent PrintContent { get; set; }
    }
}
