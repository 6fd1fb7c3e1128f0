// Stand-in for the control suite's spreadsheet engine options (absent framework).
namespace DevExpress.XtraSpreadsheet {
    public class SpreadsheetCommentBehaviorOptions : SpreadsheetNotificationOptions {
        /// <summary>
        /// Setting this raises no Changed event here, unlike the library.
        /// </summary>
        public DocumentCapability Delete { get; set; }
        public DocumentCapability Edit { get; set; }
        public DocumentCapability Insert { get; set; }
        public DocumentCapability Move { get; set; }
        public DocumentCapability Resize { get; set; }
        public DocumentCapability ShowHide { get; set; }
        public DocumentCapability ShowOnHover { get; set; }
    }
}
