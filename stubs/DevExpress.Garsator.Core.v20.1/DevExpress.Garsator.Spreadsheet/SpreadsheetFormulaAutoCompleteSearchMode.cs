// Stand-in for the control suite's formula auto-complete search mode (absent framework).
namespace DevExpress.Garsator.Spreadsheet {
    public enum SpreadsheetFormulaAutoCompleteSearchMode {
        StartsWith
    }
}
