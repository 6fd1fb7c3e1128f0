// Stand-in for the control suite's spreadsheet engine options (absent framework).
namespace DevExpress.XtraSpreadsheet {
    public class SpreadsheetGroupBehaviorOptions : SpreadsheetNotificationOptions {
        /// <summary>
        /// Setters here raise no Changed event, unlike the library's options.
        /// </summary>
        public DocumentCapability ChangeSettings { get; set; }
        public DocumentCapability Collapse { get; set; }
        public DocumentCapability CollapseExpandOnProtectedSheet { get; set; }
        public DocumentCapability CollapseExpandOnReadOnlyControl { get; set; }
        public DocumentCapability Expand { get; set; }
        public DocumentCapability Group { get; set; }
        public DocumentCapability Ungroup { get; set; }
    }
}
