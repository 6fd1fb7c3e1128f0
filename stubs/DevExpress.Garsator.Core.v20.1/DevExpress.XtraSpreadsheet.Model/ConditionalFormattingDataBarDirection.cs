// Stand-in for the control suite's data bar direction of the spreadsheet model (absent framework).
namespace DevExpress.XtraSpreadsheet.Model {
    public enum ConditionalFormattingDataBarDirection {
        Context,
        RightToLeft,
    }
}
