// Stand-in for the control suite's text document importer options base (absent framework).
namespace DevExpress.XtraSpreadsheet.Import {
    public abstract class TextDocumentImporterOptionsBase : DevExpress.XtraSpreadsheet.SpreadsheetNotificationOptions {
        public static readonly string DefaultStartCellToInsert;
    }
}
