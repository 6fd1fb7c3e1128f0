// Stand-in for the control suite's spreadsheet engine options (absent framework).
namespace DevExpress.XtraSpreadsheet {
    public class SpreadsheetSelectionOptions : SpreadsheetNotificationOptions {
        public bool AllowExtendSelection { get; set; }
        public bool AllowMultiSelection { get; set; }
        public bool HideSelection { get; set; }
        public MoveActiveCellModeOnEnterPress MoveActiveCellMode { get; set; }
        public ShowSelectionMode ShowSelectionMode { get; set; }
    }
}
