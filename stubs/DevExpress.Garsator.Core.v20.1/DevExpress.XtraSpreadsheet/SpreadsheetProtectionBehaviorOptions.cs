// Stand-in for the control suite's spreadsheet engine options (absent framework).
namespace DevExpress.XtraSpreadsheet {
    public class SpreadsheetProtectionBehaviorOptions : SpreadsheetNotificationOptions {
        public DocumentCapability AllowUsersToEditRange { get; set; }
        public DocumentCapability ProtectSheet { get; set; }
        public DocumentCapability ProtectWorkbook { get; set; }
        public DocumentCapability UnprotectSheet { get; set; }
        public DocumentCapability UnprotectWorkbook { get; set; }
    }
}
