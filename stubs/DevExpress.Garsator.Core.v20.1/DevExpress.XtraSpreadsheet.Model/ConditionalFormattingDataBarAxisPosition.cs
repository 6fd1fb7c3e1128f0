// Stand-in for the control suite's data bar axis position of the spreadsheet model (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    public enum ConditionalFormattingDataBarAxisPosition {
        Automatic,
        CellMidpoint,
        None,
    }
}
