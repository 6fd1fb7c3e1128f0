// Stand-in for the control suite's inner spreadsheet document server (absent framework).
namespace DevExpress.XtraSpreadsheet.Internal {
    public class InnerSpreadsheetDocumentServer {
        public DevExpress.XtraSpreadsheet.Model.DocumentModel DocumentModel { get; set; }
    }
}
