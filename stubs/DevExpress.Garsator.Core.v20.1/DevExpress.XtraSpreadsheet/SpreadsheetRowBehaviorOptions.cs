// Stand-in for the control suite's spreadsheet engine options (absent framework).
namespace DevExpress.XtraSpreadsheet {
    public class SpreadsheetRowBehaviorOptions : SpreadsheetNotificationOptions {
        public DocumentCapability AutoFit { get; set; }
        public DocumentCapability Delete { get; set; }
        public DocumentCapability Hide { get; set; }
        public DocumentCapability Insert { get; set; }
        public DocumentCapability Resize { get; set; }
        public DocumentCapability Unhide { get; set; }
    }
}
