// Stand-in for the control suite's spreadsheet engine options (absent framework).
namespace DevExpress.XtraSpreadsheet {
    public class SpreadsheetWorksheetBehaviorOptions : SpreadsheetNotificationOptions {
        public DocumentCapability Delete { get; set; }
        public DocumentCapability Hide { get; set; }
        public DocumentCapability Insert { get; set; }
        public DocumentCapability Rename { get; set; }
        public DocumentCapability TabColor { get; set; }
        public DocumentCapability Unhide { get; set; }
    }
}
