// Stand-in for the control suite's spreadsheet engine options (absent framework).
namespace DevExpress.XtraSpreadsheet {
    public class SpreadsheetDrawingBehaviorOptions : SpreadsheetNotificationOptions {
        public DocumentCapability ChangeZOrder { get; set; }
        public DocumentCapability Move { get; set; }
        public DocumentCapability Resize { get; set; }
        public DocumentCapability Rotate { get; set; }
    }
}
