// Stand-in for the control suite's spreadsheet engine options (absent framework).
namespace DevExpress.XtraSpreadsheet {
    public class SpreadsheetCellOptions : SpreadsheetNotificationOptions {
        public bool AutoFitMergedCellRowHeight { get; set; }
        public bool KeepCellAlignmentOnShowFormulas { get; set; }
    }
}
