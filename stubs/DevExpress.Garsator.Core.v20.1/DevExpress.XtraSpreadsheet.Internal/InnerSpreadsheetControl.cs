// Stand-in for the control suite's inner spreadsheet control (absent framework).
namespace DevExpress.XtraSpreadsheet.Internal {
    public class InnerSpreadsheetControl : InnerSpreadsheetDocumentServer {
        public ISpreadsheetControl Owner { get; set; }
        public void OnUpdateUI() {
        }
        public void RaiseUpdateUI() {
        }
        public InplaceEditorController InplaceEditor { get; set; }
    }
}
