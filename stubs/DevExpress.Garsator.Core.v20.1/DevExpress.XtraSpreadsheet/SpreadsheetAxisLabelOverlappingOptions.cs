// Stand-in for the control suite's spreadsheet engine options (absent framework).
namespace DevExpress.XtraSpreadsheet {
    public class SpreadsheetAxisLabelOverlappingOptions : SpreadsheetNotificationOptions {
        public bool AllowHide { get; set; }
        public bool AllowRotate { get; set; }
        public bool AllowStagger { get; set; }
        public int MinIndent { get; set; }
    }
}
