// Stand-in for the control suite's spreadsheet engine options (absent framework).
namespace DevExpress.XtraSpreadsheet {
    public class SpreadsheetDataValidationBehaviorOptions : SpreadsheetNotificationOptions {
        public DocumentCapability CircleInvalidData { get; set; }
        public DocumentCapability ClearValidationCircles { get; set; }
        public DocumentCapability ModifyValidationRules { get; set; }
    }
}
