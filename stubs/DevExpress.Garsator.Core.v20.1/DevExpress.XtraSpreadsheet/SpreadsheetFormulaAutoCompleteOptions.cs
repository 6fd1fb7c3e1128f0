// Stand-in for the control suite's spreadsheet engine options (absent framework).
namespace DevExpress.XtraSpreadsheet {
    public class SpreadsheetFormulaAutoCompleteOptions : SpreadsheetNotificationOptions {
        public bool Enabled { get; set; }
        public DevExpress.Garsator.Spreadsheet.SpreadsheetFormulaAutoCompleteSearchMode SearchMode { get; set; }
    }
}
