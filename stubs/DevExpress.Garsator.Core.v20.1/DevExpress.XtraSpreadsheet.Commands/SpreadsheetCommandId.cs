// Stand-in for the control suite's spreadsheet command identifier (absent framework).
namespace DevExpress.XtraSpreadsheet.Commands {
    public struct SpreadsheetCommandId {
        public static SpreadsheetCommandId DataValidationCloseEditor { get { return default; } }
        public static SpreadsheetCommandId DataValidationInplaceEndEdit { get { return default; } }
    }
}
